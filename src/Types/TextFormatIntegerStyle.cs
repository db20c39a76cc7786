namespace Solvonex.Types
{
	/// <summary>
	/// The base an integer is written in; None is decimal, hexadecimal is written in upper case
	/// </summary>
	public enum TextFormatIntegerStyle : int
	{
		Decimal = 0,
		Hexidecimal = 1,
		Binary = 2,
		Octal = 3,
		/// <summary>
		/// None shares 0 with Decimal, and HEXADECIMAL_UPPER shares 1 with Hexidecimal.
		/// </summary>
		None = 0,
		HEXADECIMAL_UPPER = 1
	}
}
