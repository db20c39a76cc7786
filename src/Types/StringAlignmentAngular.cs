namespace Solvonex.Types
{
	/// <summary>
	/// How the labels of an angular scale stand: Horizontal (Parallel) upright, Tangent (HorizontalRead) along the
	/// circle, Radial (VerticalRead) along the radius
	/// </summary>
	public enum StringAlignmentAngular : int
	{
		Horizontal = 0,
		Tangent = 1,
		Radial = 2,
		/// <summary>
		/// The second set of names pairs with the first by value: 0, 1 and 2.
		/// </summary>
		Parallel = 0,
		HorizontalRead = 1,
		VerticalRead = 2
	}
}
