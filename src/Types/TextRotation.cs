namespace Solvonex.Types
{
	/// <summary>
	/// The rotation of scale text: horizontal (no rotation)
	/// </summary>
	public enum TextRotation : int
	{
		Horizontal = 0,
		/// <summary>
		/// Zero equals Horizontal, the only rotation.
		/// </summary>
		Zero = 0
	}
}
