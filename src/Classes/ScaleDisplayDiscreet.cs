/*
 * Holds the settings that rotary and slide switch labels share: margins, fonts and colours for the
 * active position and for the others, and a MarkerLabel sub-object for the marks. Each setter
 * records the value with PropertyUpdateDefault and raises DoPropertyChange only when the value
 * differs. The ShouldSerializeX and ResetX pairs follow the naming that the Windows Forms designer
 * looks up by reflection to decide what to write and how to reset a property.
 */
using System.ComponentModel;
using System.Drawing;

namespace Solvonex.Classes
{
	/// <summary>
	/// What a switch asks of its discreet angular scale: lay out the labels around the centre, then draw them
	/// </summary>
	public interface IScaleDisplayDiscreet : ISubClassBase
	{
		/// <summary>
		/// In ScaleDisplayDiscreetAngular, Draw paints from the radius and the TextRectangle values
		/// that Calculate stored. Calculate must therefore run again, before Draw, whenever the
		/// items, the radius, the active index or a font changes.
		/// </summary>
		void Calculate(PaintArgs p, ScaleDiscreetItemCollection items, Point center, int activeIndex, int radius);
		void Draw(PaintArgs p, ScaleDiscreetItemCollection items, Point center, int activeIndex, Color backColor);
	}

	/// <summary>
	/// The labels of a discreet scale, with the marks beside them: the active position's label in its own font and colour
	/// </summary>
	public abstract class ScaleDisplayDiscreet : SubClassBase
	{
		private int m_Margin;
		private int m_TextMargin;
		private Font m_TextActiveFont;
		private Font m_TextInactiveFont;
		private Color m_TextActiveForeColor;
		private Color m_TextInactiveForeColor;
		private MarkerLabel m_Markers;

		protected override void CreateObjects()
		{
			// Created once here. Markers has no setter, so this instance stays for the object's
			// life and the designer writes its content.
			m_Markers = new MarkerLabel();
			AddSubClass(m_Markers);
		}

		#region Properties
		private bool ShouldSerializeVisible() { return PropertyShouldSerialize("Visible"); }
		private void ResetVisible() { PropertyReset("Visible"); }
		[Description("Shows the labels and marks."), RefreshProperties(RefreshProperties.All)]
		public new bool Visible
		{
			get { return base.Visible; }
			set { base.Visible = value; }
		}

		private bool ShouldSerializeMargin() { return PropertyShouldSerialize("Margin"); }
		private void ResetMargin() { PropertyReset("Margin"); }
		[Description("The space between the pointer and the marks, in pixels."), RefreshProperties(RefreshProperties.All)]
		public int Margin
		{
			get { return m_Margin; }
			// PropertyUpdateDefault runs before the equality test, so it sees every assignment,
			// including one that leaves the value unchanged.
			set { PropertyUpdateDefault("Margin", value); if (m_Margin != value) { m_Margin = value; DoPropertyChange(this, "Margin"); } }
		}

		private bool ShouldSerializeTextMargin() { return PropertyShouldSerialize("TextMargin"); }
		private void ResetTextMargin() { PropertyReset("TextMargin"); }
		[Description("The space before the labels, in pixels."), RefreshProperties(RefreshProperties.All)]
		public int TextMargin
		{
			get { return m_TextMargin; }
			set { PropertyUpdateDefault("TextMargin", value); if (m_TextMargin != value) { m_TextMargin = value; DoPropertyChange(this, "TextMargin"); } }
		}

		private bool ShouldSerializeTextActiveFont() { return PropertyShouldSerialize("TextActiveFont"); }
		private void ResetTextActiveFont() { PropertyReset("TextActiveFont"); }
		/// <summary>
		/// The font of the active position's label; none means the control's font
		/// </summary>
		[Description("The font of the active position's label; none means the control's font."), RefreshProperties(RefreshProperties.All)]
		public Font TextActiveFont
		{
			// While GettingDefault is set, or when there is no ControlBase, the stored value comes
			// back as it is, null included. Otherwise null reads as the control's current font, so
			// the label follows later font changes.
			get { return m_TextActiveFont == null && !GettingDefault && ControlBase != null ? ControlBase.Font : m_TextActiveFont; }
			set { PropertyUpdateDefault("TextActiveFont", value); if (!GPFunctions.Equals(m_TextActiveFont, value)) { m_TextActiveFont = value; DoPropertyChange(this, "TextActiveFont"); } }
		}

		private bool ShouldSerializeTextInactiveFont() { return PropertyShouldSerialize("TextInactiveFont"); }
		private void ResetTextInactiveFont() { PropertyReset("TextInactiveFont"); }
		[Description("The font of the other labels; none means the control's font."), RefreshProperties(RefreshProperties.All)]
		public Font TextInactiveFont
		{
			get { return m_TextInactiveFont == null && !GettingDefault && ControlBase != null ? ControlBase.Font : m_TextInactiveFont; }
			set { PropertyUpdateDefault("TextInactiveFont", value); if (!GPFunctions.Equals(m_TextInactiveFont, value)) { m_TextInactiveFont = value; DoPropertyChange(this, "TextInactiveFont"); } }
		}

		private bool ShouldSerializeTextActiveForeColor() { return PropertyShouldSerialize("TextActiveForeColor"); }
		private void ResetTextActiveForeColor() { PropertyReset("TextActiveForeColor"); }
		/// <summary>
		/// The colour of the active position's label; empty means the control's fore colour
		/// </summary>
		[Description("The colour of the active position's label; empty means the control's fore colour."), RefreshProperties(RefreshProperties.All)]
		public Color TextActiveForeColor
		{
			// Only Color.Empty falls back to the control's fore colour; any other colour is kept,
			// Transparent included.
			get { return m_TextActiveForeColor.IsEmpty && !GettingDefault && ControlBase != null ? ControlBase.ForeColor : m_TextActiveForeColor; }
			set { PropertyUpdateDefault("TextActiveForeColor", value); if (m_TextActiveForeColor != value) { m_TextActiveForeColor = value; DoPropertyChange(this, "TextActiveForeColor"); } }
		}

		private bool ShouldSerializeTextInactiveForeColor() { return PropertyShouldSerialize("TextInactiveForeColor"); }
		private void ResetTextInactiveForeColor() { PropertyReset("TextInactiveForeColor"); }
		[Description("The colour of the other labels; empty means the control's fore colour."), RefreshProperties(RefreshProperties.All)]
		public Color TextInactiveForeColor
		{
			get { return m_TextInactiveForeColor.IsEmpty && !GettingDefault && ControlBase != null ? ControlBase.ForeColor : m_TextInactiveForeColor; }
			set { PropertyUpdateDefault("TextInactiveForeColor", value); if (m_TextInactiveForeColor != value) { m_TextInactiveForeColor = value; DoPropertyChange(this, "TextInactiveForeColor"); } }
		}

		/// <summary>
		/// Asks the sub-object itself, so the designer's decision for Markers rests on its own
		/// settings.
		/// </summary>
		private bool ShouldSerializeMarkers() { return ((ISubClassBase)Markers).ShouldSerialize(); }
		private void ResetMarkers() { ((ISubClassBase)Markers).ResetToDefault(); }
		[Description("The marks drawn at the positions."), DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public MarkerLabel Markers
		{
			get { return m_Markers; }
		}
		#endregion
	}
}
