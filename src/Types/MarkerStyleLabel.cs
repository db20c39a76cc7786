namespace Solvonex.Types
{
	/// <summary>
	/// The mark drawn beside each label of a discreet scale
	/// </summary>
	public enum MarkerStyleLabel : int
	{
		/// <summary>
		/// Hidden is 0, so an unset field draws no mark.
		/// </summary>
		Hidden,
		Rectangle,
		Trapezoid
	}
}
