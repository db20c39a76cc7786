namespace Solvonex.Types
{
	/// <summary>
	/// How a scale places its ticks: Auto picks a round major step that keeps the labels apart (Automatic is
	/// the same), Fixed draws a set number of major ticks
	/// </summary>
	public enum ScaleGeneratorStyle : int
	{
		Auto = 0,
		Fixed = 1,
		/// <summary>
		/// Automatic equals Auto, so a switch can label only one of them.
		/// </summary>
		Automatic = 0
	}
}
