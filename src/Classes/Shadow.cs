/*
 * Holds the settings for a text's shadow: style, colour, distance and whether it is stretched.
 * Each change is reported to the owning control through SubClassBase. ActualOffset gives drawing
 * code the distance to use, and that distance collapses to zero when Style is None, whatever
 * Offset holds.
 */
using System.ComponentModel;
using System.Drawing;
using Solvonex.Types;

namespace Solvonex.Classes
{
	/// <summary>
	/// The shadow of a text: where it falls, its colour, how far, and whether it is stretched into a solid band.
	/// </summary>
	[Description("Shadow")]
	public sealed class Shadow : SubClassBase
	{
		#region variables
		private ShadowStyle m_Style;
		private Color m_Color;
		private int m_Offset;
		private bool m_Stretched;
		#endregion variables

		public Shadow()
		{
			// Runs CreateObjects and then SetDefaults with the matching flags raised. Any
			// assignment made there passes the creating flag to the defaults and raises no change
			// report.
			DoCreate();
		}

		#region properties
		private bool ShouldSerializeStyle() { return PropertyShouldSerialize("Style"); }
		private void ResetStyle() { PropertyReset("Style"); }
		[Description("Where the shadow falls, or none."), RefreshProperties(RefreshProperties.All)]
		public ShadowStyle Style { get { return m_Style; } set { PropertyUpdateDefault("Style", value); if (m_Style != value) { m_Style = value; DoPropertyChange(this, "Style"); } } }

		private bool ShouldSerializeColor() { return PropertyShouldSerialize("Color"); }
		private void ResetColor() { PropertyReset("Color"); }
		[Description("The colour of the shadow."), RefreshProperties(RefreshProperties.All)]
		public Color Color { get { return m_Color; } set { PropertyUpdateDefault("Color", value); if (m_Color != value) { m_Color = value; DoPropertyChange(this, "Color"); } } }

		private bool ShouldSerializeOffset() { return PropertyShouldSerialize("Offset"); }
		private void ResetOffset() { PropertyReset("Offset"); }
		[Description("How far the shadow falls, in pixels."), RefreshProperties(RefreshProperties.All)]
		public int Offset { get { return m_Offset; } set { PropertyUpdateDefault("Offset", value); if (m_Offset != value) { m_Offset = value; DoPropertyChange(this, "Offset"); } } }

		private bool ShouldSerializeStretched() { return PropertyShouldSerialize("Stretched"); }
		private void ResetStretched() { PropertyReset("Stretched"); }
		[Description("Draws the shadow at every pixel up to its offset."), RefreshProperties(RefreshProperties.All)]
		public bool Stretched { get { return m_Stretched; } set { PropertyUpdateDefault("Stretched", value); if (m_Stretched != value) { m_Stretched = value; DoPropertyChange(this, "Stretched"); } } }

		/// <summary>
		/// The offset the shadow takes: none when there is no shadow
		/// </summary>
		[Browsable(false)]
		public int ActualOffset
		{
			// Style None gives 0 even when Offset is, say, 3. Any other style gives Offset as
			// stored, whether Stretched is set or not.
			get { return m_Style == ShadowStyle.None ? 0 : m_Offset; }
		}
		#endregion properties
	}
}
