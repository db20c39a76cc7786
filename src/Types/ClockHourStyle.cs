namespace Solvonex.Types
{
    /// <summary>
    /// How a clock counts the hours: 1 to 12, or 0 to 23
    /// </summary>
    public enum ClockHourStyle : int
    {
        /// <summary>
        /// Hours12 is 0, the value of an unset field.
        /// </summary>
        Hours12,
        Hours24
    }
}
