namespace Solvonex.Types
{
	/// <summary>
	/// The side of a linear scale its ticks and text are drawn on; Alpha is the first side, Left
	/// </summary>
	public enum SideDirection : int
	{
		Left = 0,
		Right = 1,
		/// <summary>
		/// Alpha equals Left, the side the Thermometer's scale uses.
		/// </summary>
		Alpha = 0
	}
}
