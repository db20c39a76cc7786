namespace Solvonex.Types
{
	/// <summary>
	/// The track a slider's pointer runs along
	/// </summary>
	public enum PointerTrackStyle : int
	{
		/// <summary>
		/// None is 0, so an unset field draws no track.
		/// </summary>
		None,
		RaisedTrack,
		RecessedTrack,
		FlatTrack
	}
}
