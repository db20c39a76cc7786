namespace Solvonex.Types
{
	/// <summary>
	/// How the labels of a discreet angular scale stand: Center puts each label's middle on its position's ray, beyond the call-out
	/// </summary>
	public enum StringAlignmentDiscreetAngular : int
	{
		/// <summary>
		/// This is the only member, 0, so an unset field is Center.
		/// </summary>
		Center
	}
}
