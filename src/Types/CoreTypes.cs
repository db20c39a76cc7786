namespace Solvonex.Types
{
	/// <summary>
	/// Rotation of a control's drawing in quarter turns; None and Rotate0 both draw upright
	/// </summary>
	public enum RotationQuad : int
	{
		None = 0,
		Rotate90 = 1,
		Rotate180 = 2,
		Rotate270 = 3,
		/// <summary>
		/// Rotate0 equals None, so a switch can label only one of them.
		/// </summary>
		Rotate0 = 0
	}

	/// <summary>
	/// Whether an event came from the user or from the program
	/// </summary>
	public enum EventSource : int
	{
		/// <summary>
		/// Programmatically is 0, the default.
		/// </summary>
		Programmatically,
		User
	}

	/// <summary>
	/// The frame a control draws around itself
	/// </summary>
	public enum BorderStyleControl : int
	{
		/// <summary>
		/// None is 0, so a zero-initialised field draws no frame.
		/// </summary>
		None,
		Flat,
		FlatDown,
		Sunken,
		Simple3D,
		Double,
		LineClient,
		SmoothLineThree
	}

	/// <summary>
	/// A one or two pixel frame drawn around a rectangle
	/// </summary>
	public enum BorderStyleSimple : int
	{
		None,
		Flat,
		Raised,
		Down,
		Raised10Inset
	}

	/// <summary>
	/// Which face of a shape a line belongs to, for its light or dark colour
	/// </summary>
	public enum FaceReference : int
	{
		Top,
		Bottom,
		Left,
		Right,
		TopLeft,
		TopRight,
		BottomLeft,
		BottomRight
	}
}
