namespace Solvonex.Types
{
	/// <summary>
	/// The way a pointer shape points
	/// </summary>
	public enum Direction : int
	{
		/// <summary>
		/// North is 0, the value of an unset field.
		/// </summary>
		North,
		East,
		DownLeft,
		DownRight
	}
}
