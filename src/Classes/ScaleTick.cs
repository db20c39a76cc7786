/*
 * Defines the tick settings a scale reads through IScaleTickBase and the classes that hold them.
 * ScaleTickBase keeps length, colour, thickness and alignment, and ScaleTickLabel adds the label's
 * font, colour, margin and visibility. As elsewhere on SubClassBase, each setter reports to
 * PropertyUpdateDefault and raises DoPropertyChange only on a change. OffsetIn turns the alignment
 * into a start position within a band. FontActual and ForeColorActual resolve an unset label font
 * or colour first to the owning control's value, then to a system default.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Solvonex.Types;

namespace Solvonex.Classes
{
	/// <summary>
	/// What a scale asks of its ticks
	/// </summary>
	public interface IScaleTickBase : ISubClassBase
	{
		/// <summary>
		/// These members are read-only here, so a scale can read the settings through the interface
		/// but sets them on the class.
		/// </summary>
		int Length { get; }
		Color Color { get; }
		int Thickness { get; }
		AlignmentStyle Alignment { get; }
	}

	/// <summary>
	/// A tick of a scale: its length, colour, thickness and where it stands across the major ticks' band
	/// </summary>
	[Description("")]
	public class ScaleTickBase : SubClassBase, IScaleTickBase
	{
		#region Variables
		/// <summary>
		/// Backing fields, changed only through the property setters so that every change is
		/// reported.
		/// </summary>
		private int m_Length;
		private Color m_Color;
		private int m_Thickness;
		private AlignmentStyle m_Alignment;
		#endregion

		public ScaleTickBase()
		{
			DoCreate();
		}

		#region Properties
		/// <summary>
		/// The designer finds these ShouldSerialize and Reset methods by name; the strings must
		/// match the property names.
		/// </summary>
		private bool ShouldSerializeLength() { return PropertyShouldSerialize("Length"); }
		private void ResetLength() { PropertyReset("Length"); }
		[Description("Length of the tick in pixels."), RefreshProperties(RefreshProperties.All)]
		public int Length { get { return m_Length; } set { PropertyUpdateDefault("Length", value); if (m_Length != value) { m_Length = value; DoPropertyChange(this, "Length"); } } }

		private bool ShouldSerializeColor() { return PropertyShouldSerialize("Color"); }
		private void ResetColor() { PropertyReset("Color"); }
		[Description("Color of the tick."), RefreshProperties(RefreshProperties.All)]
		public Color Color { get { return m_Color; } set { PropertyUpdateDefault("Color", value); if (m_Color != value) { m_Color = value; DoPropertyChange(this, "Color"); } } }

		private bool ShouldSerializeThickness() { return PropertyShouldSerialize("Thickness"); }
		private void ResetThickness() { PropertyReset("Thickness"); }
		[Description("Thickness of the tick in pixels."), RefreshProperties(RefreshProperties.All)]
		public int Thickness { get { return m_Thickness; } set { PropertyUpdateDefault("Thickness", value); if (m_Thickness != value) { m_Thickness = value; DoPropertyChange(this, "Thickness"); } } }

		private bool ShouldSerializeAlignment() { return PropertyShouldSerialize("Alignment"); }
		private void ResetAlignment() { PropertyReset("Alignment"); }
		[Description("Where a shorter tick stands across the band of the major ticks."), RefreshProperties(RefreshProperties.All)]
		public AlignmentStyle Alignment { get { return m_Alignment; } set { PropertyUpdateDefault("Alignment", value); if (m_Alignment != value) { m_Alignment = value; DoPropertyChange(this, "Alignment"); } } }
		#endregion

		/// <summary>
		/// The tick's start across a band of the given width, measured from the band's inner edge
		/// </summary>
		internal float OffsetIn(int band)
		{
			// Outside and Outer both put the tick against the band's outer edge. For a band of 10
			// and a Length of 4 the start is 6, so the tick runs from 6 to 10. A tick longer than
			// the band gets a negative start.
			if (Alignment == AlignmentStyle.Outside || Alignment == AlignmentStyle.Outer)
			{
				return band - Length;
			}
			// Center splits the spare space evenly: a band of 10 and a Length of 4 give 3. The 2f
			// keeps half pixels, so a Length of 5 gives 2.5 rather than 2.
			if (Alignment == AlignmentStyle.Center)
			{
				return (band - Length) / 2f;
			}
			// Any other alignment starts the tick at the band's inner edge.
			return 0;
		}
	}

	/// <summary>
	/// A tick that carries a label: its text's font, colour, margin and visibility besides the tick's own settings
	/// </summary>
	[Description("")]
	public class ScaleTickLabel : ScaleTickBase
	{
		#region Variables
		/// <summary>
		/// A null font or an empty colour means the label follows the control; see FontActual and
		/// ForeColorActual.
		/// </summary>
		private Font m_Font;
		private Color m_ForeColor;
		private bool m_TextVisible;
		private int m_TextMargin;
		#endregion

		#region Properties
		private bool ShouldSerializeFont() { return PropertyShouldSerialize("Font"); }
		private void ResetFont() { PropertyReset("Font"); }
		[Description("Font of the label; none uses the control's."), RefreshProperties(RefreshProperties.All)]
		public Font Font { get { return m_Font; } set { PropertyUpdateDefault("Font", value); if (!GPFunctions.Equals(m_Font, value)) { m_Font = value; DoPropertyChange(this, "Font"); } } }

		private bool ShouldSerializeForeColor() { return PropertyShouldSerialize("ForeColor"); }
		private void ResetForeColor() { PropertyReset("ForeColor"); }
		[Description("Color of the label; none uses the control's."), RefreshProperties(RefreshProperties.All)]
		public Color ForeColor { get { return m_ForeColor; } set { PropertyUpdateDefault("ForeColor", value); if (m_ForeColor != value) { m_ForeColor = value; DoPropertyChange(this, "ForeColor"); } } }

		private bool ShouldSerializeTextVisible() { return PropertyShouldSerialize("TextVisible"); }
		private void ResetTextVisible() { PropertyReset("TextVisible"); }
		[Description("Whether the tick's label is shown."), RefreshProperties(RefreshProperties.All)]
		public bool TextVisible { get { return m_TextVisible; } set { PropertyUpdateDefault("TextVisible", value); if (m_TextVisible != value) { m_TextVisible = value; DoPropertyChange(this, "TextVisible"); } } }

		private bool ShouldSerializeTextMargin() { return PropertyShouldSerialize("TextMargin"); }
		private void ResetTextMargin() { PropertyReset("TextMargin"); }
		[Description("Space between the ticks and the label in pixels."), RefreshProperties(RefreshProperties.All)]
		public int TextMargin { get { return m_TextMargin; } set { PropertyUpdateDefault("TextMargin", value); if (m_TextMargin != value) { m_TextMargin = value; DoPropertyChange(this, "TextMargin"); } } }
		#endregion

		/// <summary>
		/// The tick's own font is used when set. Otherwise it is the owning ControlBase's font, and
		/// Control.DefaultFont when there is no ControlBase, so the result is never null unless
		/// those return null.
		/// </summary>
		internal Font FontActual
		{
			get { return m_Font != null ? m_Font : (ControlBase != null ? ControlBase.Font : Control.DefaultFont); }
		}

		/// <summary>
		/// Only Color.Empty counts as unset. A colour set to transparent is not empty, so it is
		/// kept. Otherwise the colour comes from ControlBase, or SystemColors.ControlText when
		/// there is none.
		/// </summary>
		internal Color ForeColorActual
		{
			get { return !m_ForeColor.IsEmpty ? m_ForeColor : (ControlBase != null ? ControlBase.ForeColor : SystemColors.ControlText); }
		}
	}
}
