namespace Solvonex.Types
{
	/// <summary>
	/// What fills the unused leading digits of a number: spaces or zeros
	/// </summary>
	public enum LeadingStyle : int
	{
		Spaces = 0,
		Zeros = 1,
		/// <summary>
		/// Space and LEADING_SPACE equal Spaces; all three are 0.
		/// </summary>
		Space = 0,
		LEADING_SPACE = 0
	}
}
