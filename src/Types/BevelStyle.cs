namespace Solvonex.Types
{
	/// <summary>
	/// How a bevel is drawn: raised (Outer) or lowered edges, flat edges, or a face shaded from its middle out
	/// </summary>
	public enum BevelStyle : int
	{
		Raised = 0,
		Lowered = 1,
		Flat = 2,
		GradiantInOut = 3,
		/// <summary>
		/// Outer has the same value as Raised, so the two compare equal.
		/// </summary>
		Outer = 0
	}
}
