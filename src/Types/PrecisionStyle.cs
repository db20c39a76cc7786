namespace Solvonex.Types
{
	/// <summary>
	/// What a text format's Precision counts: digits after the decimal point, or significant digits (Precision)
	/// </summary>
	public enum PrecisionStyle : int
	{
		FixedDecimalPoints = 0,
		Precision = 1,
		/// <summary>
		/// Default, DecimalPlaces and Fixed all equal FixedDecimalPoints. The Thermometer's Default
		/// means one decimal place.
		/// </summary>
		Default = 0,
		DecimalPlaces = 0,
		Fixed = 0
	}
}
