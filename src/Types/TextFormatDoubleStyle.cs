namespace Solvonex.Types
{
	/// <summary>
	/// How a double is shown as text: as a number, or as an OLE date and time; the other names are the number style
	/// </summary>
	public enum TextFormatDoubleStyle : int
	{
		Number = 0,
		DateTime = 1,
		/// <summary>
		/// Normal, Double, NumberOnly and Numeric all equal Number. The Thermometer's Double is
		/// therefore the number style.
		/// </summary>
		Normal = 0,
		Double = 0,
		NumberOnly = 0,
		Numeric = 0
	}
}
