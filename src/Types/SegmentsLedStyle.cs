namespace Solvonex.Types
{
    /// <summary>
    /// The shape of each segment of a led bar or led spiral
    /// </summary>
    public enum SegmentsLedStyle : int
    {
        /// <summary>
        /// Rectangle is 0, the value of an unset field.
        /// </summary>
        Rectangle,
        Circular
    }
}
