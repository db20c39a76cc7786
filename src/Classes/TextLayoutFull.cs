/*
 * Holds text layout settings and applies them through GDI+. GetStringFormat turns the trimming and
 * flag properties and the two child TextLayoutAlignment objects into a new StringFormat. Draw and
 * GetRequiredSize each build one, use it and dispose it. Margins are in font heights: Draw removes
 * a margin only on the side each axis aligns to, while GetRequiredSize adds it on both sides of
 * the measured text.
 */
using System;
using System.ComponentModel;
using System.Drawing;

namespace Solvonex.Classes
{
	/// <summary>
	/// How a text is laid out in its rectangle: alignment and margin on each axis, trimming, wrapping and clipping.
	/// </summary>
	[Description("Text layout")]
	public sealed class TextLayoutFull : SubClassBase
	{
		#region variables
		private StringTrimming m_Trimming;
		private bool m_LineLimit;
		private bool m_MeasureTrailingSpaces;
		private bool m_NoWrap;
		private bool m_NoClip;
		private TextLayoutAlignment m_AlignmentHorizontal;
		private TextLayoutAlignment m_AlignmentVertical;
		#endregion variables

		public TextLayoutFull()
		{
			DoCreate();
		}

		/// <summary>
		/// The two alignments are created here and registered with AddSubClass. Their properties
		/// have no setter, so callers change them only through their own Style and Margin.
		/// </summary>
		protected override void CreateObjects()
		{
			m_AlignmentHorizontal = new TextLayoutAlignment();
			AddSubClass(m_AlignmentHorizontal);
			m_AlignmentVertical = new TextLayoutAlignment();
			AddSubClass(m_AlignmentVertical);
		}

		#region properties
		private bool ShouldSerializeTrimming() { return PropertyShouldSerialize("Trimming"); }
		private void ResetTrimming() { PropertyReset("Trimming"); }
		[Description("How a text too long for its rectangle is cut."), RefreshProperties(RefreshProperties.All)]
		public StringTrimming Trimming { get { return m_Trimming; } set { PropertyUpdateDefault("Trimming", value); if (m_Trimming != value) { m_Trimming = value; DoPropertyChange(this, "Trimming"); } } }

		private bool ShouldSerializeLineLimit() { return PropertyShouldSerialize("LineLimit"); }
		private void ResetLineLimit() { PropertyReset("LineLimit"); }
		[Description("Shows only whole lines."), RefreshProperties(RefreshProperties.All)]
		public bool LineLimit { get { return m_LineLimit; } set { PropertyUpdateDefault("LineLimit", value); if (m_LineLimit != value) { m_LineLimit = value; DoPropertyChange(this, "LineLimit"); } } }

		private bool ShouldSerializeMeasureTrailingSpaces() { return PropertyShouldSerialize("MeasureTrailingSpaces"); }
		private void ResetMeasureTrailingSpaces() { PropertyReset("MeasureTrailingSpaces"); }
		[Description("Counts the spaces at the end of a line."), RefreshProperties(RefreshProperties.All)]
		public bool MeasureTrailingSpaces { get { return m_MeasureTrailingSpaces; } set { PropertyUpdateDefault("MeasureTrailingSpaces", value); if (m_MeasureTrailingSpaces != value) { m_MeasureTrailingSpaces = value; DoPropertyChange(this, "MeasureTrailingSpaces"); } } }

		private bool ShouldSerializeNoWrap() { return PropertyShouldSerialize("NoWrap"); }
		private void ResetNoWrap() { PropertyReset("NoWrap"); }
		[Description("Keeps each line whole instead of wrapping it."), RefreshProperties(RefreshProperties.All)]
		public bool NoWrap { get { return m_NoWrap; } set { PropertyUpdateDefault("NoWrap", value); if (m_NoWrap != value) { m_NoWrap = value; DoPropertyChange(this, "NoWrap"); } } }

		private bool ShouldSerializeNoClip() { return PropertyShouldSerialize("NoClip"); }
		private void ResetNoClip() { PropertyReset("NoClip"); }
		[Description("Lets the text draw outside its rectangle."), RefreshProperties(RefreshProperties.All)]
		public bool NoClip { get { return m_NoClip; } set { PropertyUpdateDefault("NoClip", value); if (m_NoClip != value) { m_NoClip = value; DoPropertyChange(this, "NoClip"); } } }

		/// <summary>
		/// The nested settings are serialized by content, so the child object decides whether they
		/// are saved and how they are reset.
		/// </summary>
		private bool ShouldSerializeAlignmentHorizontal() { return ((ISubClassBase)AlignmentHorizontal).ShouldSerialize(); }
		private void ResetAlignmentHorizontal() { ((ISubClassBase)AlignmentHorizontal).ResetToDefault(); }
		[Description("Horizontal alignment and margin."), DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public TextLayoutAlignment AlignmentHorizontal { get { return m_AlignmentHorizontal; } }

		private bool ShouldSerializeAlignmentVertical() { return ((ISubClassBase)AlignmentVertical).ShouldSerialize(); }
		private void ResetAlignmentVertical() { ((ISubClassBase)AlignmentVertical).ResetToDefault(); }
		[Description("Vertical alignment and margin."), DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public TextLayoutAlignment AlignmentVertical { get { return m_AlignmentVertical; } }
		#endregion properties

		#region drawing
		/// <summary>
		/// Returns a new StringFormat on each call; the caller owns it and must dispose it, as both
		/// callers do with using. Each true flag property adds its StringFormatFlags bit.
		/// </summary>
		private StringFormat GetStringFormat()
		{
			StringFormat format = new StringFormat();
			format.Alignment = m_AlignmentHorizontal.Style;
			format.LineAlignment = m_AlignmentVertical.Style;
			format.Trimming = m_Trimming;
			if (m_LineLimit) format.FormatFlags |= StringFormatFlags.LineLimit;
			if (m_MeasureTrailingSpaces) format.FormatFlags |= StringFormatFlags.MeasureTrailingSpaces;
			if (m_NoWrap) format.FormatFlags |= StringFormatFlags.NoWrap;
			if (m_NoClip) format.FormatFlags |= StringFormatFlags.NoClip;
			return format;
		}

		/// <summary>
		/// The rectangle less the margin on the side each axis aligns to (a centred axis keeps its middle)
		/// </summary>
		private RectangleF GetTextRectangle(RectangleF r, Font font)
		{
			// Both margins scale with font.Height, even the horizontal one: margin 0.5 with a
			// 15-pixel font gives 7.5 pixels.
			float h = (float)(m_AlignmentHorizontal.Margin * font.Height);
			float v = (float)(m_AlignmentVertical.Margin * font.Height);
			// r is a copy of the caller's struct, so these changes stay local. Near moves the
			// start in and shrinks the size; Far shrinks only the size, pulling the far edge in;
			// Center leaves the axis whole.
			if (m_AlignmentHorizontal.Style == StringAlignment.Near) { r.X += h; r.Width -= h; }
			else if (m_AlignmentHorizontal.Style == StringAlignment.Far) { r.Width -= h; }
			if (m_AlignmentVertical.Style == StringAlignment.Near) { r.Y += v; r.Height -= v; }
			else if (m_AlignmentVertical.Style == StringAlignment.Far) { r.Height -= v; }
			return r;
		}

		/// <summary>
		/// Draws the text in the rectangle as laid out
		/// </summary>
		public void Draw(Graphics g, Font font, Brush brush, string text, RectangleF r)
		{
			using (StringFormat format = GetStringFormat())
			{
				// The format lives only for this call and is disposed when DrawString returns.
				g.DrawString(text, font, brush, GetTextRectangle(r, font), format);
			}
		}

		/// <summary>
		/// The size the text needs, with its margins on both sides of each axis, for auto-size
		/// </summary>
		public Size GetRequiredSize(string text, Font font, Graphics g)
		{
			SizeF size;
			using (StringFormat format = GetStringFormat())
			{
				// An empty or null text is measured as one space, so the result still has a line's
				// height. Measuring from a point sets no width limit, so the text wraps only at
				// its own line breaks.
				size = g.MeasureString(text == null || text.Length == 0 ? " " : text, font, new PointF(0, 0), format);
			}
			// Margins are added twice per axis, even for a centred axis. Example: a 40.2 × 15
			// measurement, both margins 0.5 and a 15-pixel font give ceil(40.2 + 15) = 56 by
			// ceil(15 + 15) = 30.
			return new Size((int)Math.Ceiling(size.Width + 2 * m_AlignmentHorizontal.Margin * font.Height),
				(int)Math.Ceiling(size.Height + 2 * m_AlignmentVertical.Margin * font.Height));
		}
		#endregion drawing
	}

	/// <summary>
	/// The alignment of a text on one axis, and its margin from the side it aligns to, in font heights
	/// </summary>
	[Description("Text alignment")]
	public sealed class TextLayoutAlignment : SubClassBase
	{
		/// <summary>
		/// TextLayoutFull reads this as Alignment or LineAlignment, depending on which axis this
		/// object serves.
		/// </summary>
		private StringAlignment m_Style;
		/// <summary>
		/// In font heights. TextLayoutFull ignores it when drawing a centred axis but still adds it
		/// when measuring.
		/// </summary>
		private double m_Margin;

		public TextLayoutAlignment()
		{
			DoCreate();
		}

		private bool ShouldSerializeStyle() { return PropertyShouldSerialize("Style"); }
		private void ResetStyle() { PropertyReset("Style"); }
		[Description("Near, centre or far side."), RefreshProperties(RefreshProperties.All)]
		public StringAlignment Style { get { return m_Style; } set { PropertyUpdateDefault("Style", value); if (m_Style != value) { m_Style = value; DoPropertyChange(this, "Style"); } } }

		private bool ShouldSerializeMargin() { return PropertyShouldSerialize("Margin"); }
		private void ResetMargin() { PropertyReset("Margin"); }
		[Description("Space from the side, in font heights."), RefreshProperties(RefreshProperties.All)]
		public double Margin { get { return m_Margin; } set { PropertyUpdateDefault("Margin", value); if (m_Margin != value) { m_Margin = value; DoPropertyChange(this, "Margin"); } } }
	}
}
