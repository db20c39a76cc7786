namespace Solvonex.Types
{
	/// <summary>
	/// Where a text's shadow falls
	/// </summary>
	public enum ShadowStyle : int
	{
		/// <summary>
		/// None is 0, so an unset field casts no shadow.
		/// </summary>
		None,
		LowerRight,
		UpperLeft
	}

	/// <summary>
	/// The shape of a lamp
	/// </summary>
	public enum ShapeBasic : int
	{
		/// <summary>
		/// Circle is the only shape and is 0.
		/// </summary>
		Circle
	}

	/// <summary>
	/// The 3D look of a lamp
	/// </summary>
	public enum IndicatorStyleLED3D : int
	{
		Hemisphere
	}

	/// <summary>
	/// The side of a rectangle something stands on
	/// </summary>
	public enum AlignmentQuadSide : int
	{
		Left,
		Top,
		Right,
		Bottom
	}
}
