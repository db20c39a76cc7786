/*
 * Keeps only the side of a slide switch's track that the labels go on; the margins, fonts, colours
 * and marks come from ScaleDisplayDiscreet.
 */
using System.ComponentModel;
using Solvonex.Types;

namespace Solvonex.Classes
{
	/// <summary>
	/// The labels of a slide switch beside its track, on the side Direction names
	/// </summary>
	[Description("The labels drawn beside the track.")]
	public sealed class ScaleDisplayDiscreetLinear : ScaleDisplayDiscreet
	{
		private SideDirection m_Direction;

		public ScaleDisplayDiscreetLinear()
		{
			DoCreate();
		}

		private bool ShouldSerializeDirection() { return PropertyShouldSerialize("Direction"); }
		private void ResetDirection() { PropertyReset("Direction"); }
		[Description("The side of the track the labels are drawn on."), RefreshProperties(RefreshProperties.All)]
		public SideDirection Direction
		{
			get { return m_Direction; }
			// Like the other setters, it raises DoPropertyChange only when the side really
			// changes.
			set { PropertyUpdateDefault("Direction", value); if (m_Direction != value) { m_Direction = value; DoPropertyChange(this, "Direction"); } }
		}
	}
}
