namespace Solvonex.Types
{
	/// <summary>
	/// Where a tick lies across a scale line: on its inner side (Near), centred, or on its outer side (Outer)
	/// </summary>
	public enum AlignmentStyle : int
	{
		Inside = 0,
		Center = 1,
		Outside = 2,
		/// <summary>
		/// Near and Outer are further names for Inside and Outside and compare equal to them.
		/// </summary>
		Near = 0,
		Outer = 2
	}
}
