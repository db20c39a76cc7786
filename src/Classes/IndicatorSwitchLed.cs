/*
 * Holds the layout settings of a switch's lamp bar, on top of Indicator's on and off colours: the
 * side it stands on, its height in percent of the switch, and two margins in pixels. Nothing is
 * measured or drawn here. Each setter records the value through PropertyUpdateDefault and calls
 * DoPropertyChange only on a real change. With no constructor of its own, the inherited
 * parameterless Indicator constructor runs DoCreate.
 */
using System.ComponentModel;
using Solvonex.Types;

namespace Solvonex.Classes
{
	/// <summary>
	/// The lamp bar of a SwitchLed: the side it stands on, its height in percent of the switch, and its margins in pixels.
	/// </summary>
	[Description("The lamp of a SwitchLed")]
	public sealed class IndicatorSwitchLed : Indicator
	{
		#region variables
		private AlignmentQuadSide m_Alignment;
		/// <summary>
		/// Nothing here limits the percentage to 0 through 100, so any int is stored as given.
		/// </summary>
		private int m_Height;
		private int m_MarginOffset;
		private int m_MarginSides;
		#endregion variables

		#region properties
		/// <summary>
		/// Designer serialize and reset pair, resolved by name, deferring to the base class's
		/// default record. The same pattern repeats for each property below.
		/// </summary>
		private bool ShouldSerializeAlignment() { return PropertyShouldSerialize("Alignment"); }
		private void ResetAlignment() { PropertyReset("Alignment"); }
		[Description("The side of the switch the lamp stands on."), RefreshProperties(RefreshProperties.All)]
		public AlignmentQuadSide Alignment { get { return m_Alignment; } set { PropertyUpdateDefault("Alignment", value); if (m_Alignment != value) { m_Alignment = value; DoPropertyChange(this, "Alignment"); } } }

		private bool ShouldSerializeHeight() { return PropertyShouldSerialize("Height"); }
		private void ResetHeight() { PropertyReset("Height"); }
		[Description("The height of the lamp, in percent of the switch."), RefreshProperties(RefreshProperties.All)]
		public int Height { get { return m_Height; } set { PropertyUpdateDefault("Height", value); if (m_Height != value) { m_Height = value; DoPropertyChange(this, "Height"); } } }

		private bool ShouldSerializeMarginOffset() { return PropertyShouldSerialize("MarginOffset"); }
		private void ResetMarginOffset() { PropertyReset("MarginOffset"); }
		[Description("The gap between the lamp and its side, in pixels."), RefreshProperties(RefreshProperties.All)]
		public int MarginOffset { get { return m_MarginOffset; } set { PropertyUpdateDefault("MarginOffset", value); if (m_MarginOffset != value) { m_MarginOffset = value; DoPropertyChange(this, "MarginOffset"); } } }

		private bool ShouldSerializeMarginSides() { return PropertyShouldSerialize("MarginSides"); }
		private void ResetMarginSides() { PropertyReset("MarginSides"); }
		[Description("The gap at both ends of the lamp, in pixels."), RefreshProperties(RefreshProperties.All)]
		public int MarginSides { get { return m_MarginSides; } set { PropertyUpdateDefault("MarginSides", value); if (m_MarginSides != value) { m_MarginSides = value; DoPropertyChange(this, "MarginSides"); } } }
		#endregion properties
	}
}
