/*
 * Measures and paints the label plate of a panel switch, and records where each label was drawn.
 * GetRequiredSize and the explicit ISwitchPanelPanel.Draw use the same layout. Each label gets a
 * box as large as the bigger of its active and inactive sizes from TextSize. Two positions share
 * one row; with three, one label is centred above a row of two. Draw rounds each box to whole
 * pixels and stores it in the click rectangle fields, so the PositionClickRect properties report
 * the last paint and stay empty until the first one. Each setter calls PropertyUpdateDefault on
 * every assignment, but calls DoPropertyChange only when the value differs.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Design;

namespace Solvonex.Classes
{
	/// <summary>
	/// The label plate of a panel switch, above its knob: two positions side by side, or three with the middle one above.
	/// Vertical margins are in text heights, the side and column margins in digit widths.
	/// </summary>
	[Editor(typeof(Solvonex.Design.SwitchPanelPanelUITypeEditor), typeof(UITypeEditor)), Description("The label plate of the switch.")]
	public sealed class SwitchPanelPanel : SubClassBase, ISwitchPanelPanel
	{
		/// <summary>
		/// Any value other than 2 is measured and drawn as three positions, both by GetRequiredSize
		/// and by Draw.
		/// </summary>
		private int m_PositionCount;
		private string m_PositionText1, m_PositionText2, m_PositionText3;
		private Color m_BackColor, m_ForeColorActive, m_ForeColorInactive;
		private Font m_FontActive, m_FontInactive;
		/// <summary>
		/// The top, bottom and row margins multiply the height from p.TextSize(FontInactive); the
		/// side and column margins multiply its width. Draw uses neither MarginBottom nor
		/// MarginCol, so those two only enlarge the required size.
		/// </summary>
		private double m_MarginTop, m_MarginBottom, m_MarginSides, m_MarginRow, m_MarginCol;
		private bool m_DrawOutline;
		/// <summary>
		/// Written by Draw and returned by the PositionClickRect properties. With two positions the
		/// third is set to an empty rectangle, which contains no point.
		/// </summary>
		private Rectangle m_PositionClickRect1, m_PositionClickRect2, m_PositionClickRect3;

		public SwitchPanelPanel()
		{
			DoCreate();
		}

		#region Properties
		/// <summary>
		/// The component model finds ShouldSerialize and Reset methods by the property's name
		/// through reflection, so they work while private. Each pair here hands the property name
		/// to the base class.
		/// </summary>
		private bool ShouldSerializePositionCount() { return PropertyShouldSerialize("PositionCount"); }
		private void ResetPositionCount() { PropertyReset("PositionCount"); }
		[Description("The number of positions, 2 or 3."), RefreshProperties(RefreshProperties.All)]
		public int PositionCount
		{
			get { return m_PositionCount; }
			// PropertyUpdateDefault runs before the comparison, so it sees every assignment, even
			// one that leaves the value unchanged.
			set { PropertyUpdateDefault("PositionCount", value); if (m_PositionCount != value) { m_PositionCount = value; DoPropertyChange(this, "PositionCount"); } }
		}

		private bool ShouldSerializePositionText1() { return PropertyShouldSerialize("PositionText1"); }
		private void ResetPositionText1() { PropertyReset("PositionText1"); }
		[Description("The label of the first position, at the left."), RefreshProperties(RefreshProperties.All)]
		public string PositionText1
		{
			get { return m_PositionText1; }
			set { PropertyUpdateDefault("PositionText1", value); if (m_PositionText1 != value) { m_PositionText1 = value; DoPropertyChange(this, "PositionText1"); } }
		}

		private bool ShouldSerializePositionText2() { return PropertyShouldSerialize("PositionText2"); }
		private void ResetPositionText2() { PropertyReset("PositionText2"); }
		[Description("The label of the second position: at the top of three, at the right of two."), RefreshProperties(RefreshProperties.All)]
		public string PositionText2
		{
			get { return m_PositionText2; }
			set { PropertyUpdateDefault("PositionText2", value); if (m_PositionText2 != value) { m_PositionText2 = value; DoPropertyChange(this, "PositionText2"); } }
		}

		private bool ShouldSerializePositionText3() { return PropertyShouldSerialize("PositionText3"); }
		private void ResetPositionText3() { PropertyReset("PositionText3"); }
		[Description("The label of the third position, at the right."), RefreshProperties(RefreshProperties.All)]
		public string PositionText3
		{
			get { return m_PositionText3; }
			// Only read when PositionCount is not 2.
			set { PropertyUpdateDefault("PositionText3", value); if (m_PositionText3 != value) { m_PositionText3 = value; DoPropertyChange(this, "PositionText3"); } }
		}

		private bool ShouldSerializeBackColor() { return PropertyShouldSerialize("BackColor"); }
		private void ResetBackColor() { PropertyReset("BackColor"); }
		[Description("The colour of the plate."), RefreshProperties(RefreshProperties.All)]
		public Color BackColor
		{
			get { return m_BackColor; }
			set { PropertyUpdateDefault("BackColor", value); if (m_BackColor != value) { m_BackColor = value; DoPropertyChange(this, "BackColor"); } }
		}

		private bool ShouldSerializeForeColorActive() { return PropertyShouldSerialize("ForeColorActive"); }
		private void ResetForeColorActive() { PropertyReset("ForeColorActive"); }
		[Description("The colour of the selected position's label."), RefreshProperties(RefreshProperties.All)]
		public Color ForeColorActive
		{
			get { return m_ForeColorActive; }
			set { PropertyUpdateDefault("ForeColorActive", value); if (m_ForeColorActive != value) { m_ForeColorActive = value; DoPropertyChange(this, "ForeColorActive"); } }
		}

		private bool ShouldSerializeForeColorInactive() { return PropertyShouldSerialize("ForeColorInactive"); }
		private void ResetForeColorInactive() { PropertyReset("ForeColorInactive"); }
		[Description("The colour of the other labels and of the outline."), RefreshProperties(RefreshProperties.All)]
		public Color ForeColorInactive
		{
			get { return m_ForeColorInactive; }
			set { PropertyUpdateDefault("ForeColorInactive", value); if (m_ForeColorInactive != value) { m_ForeColorInactive = value; DoPropertyChange(this, "ForeColorInactive"); } }
		}

		private bool ShouldSerializeFontActive() { return PropertyShouldSerialize("FontActive"); }
		private void ResetFontActive() { PropertyReset("FontActive"); }
		[Description("The font of the selected position's label; none means the control's font."), RefreshProperties(RefreshProperties.All)]
		public Font FontActive
		{
			// Falls back to the owning control's font only while the field is null, GettingDefault
			// is false and ControlBase exists; otherwise the stored value, possibly null, is
			// returned. TextSize and DrawText read this property rather than the field, so they
			// get the fallback.
			get { return m_FontActive == null && !GettingDefault && ControlBase != null ? ControlBase.Font : m_FontActive; }
			set { PropertyUpdateDefault("FontActive", value); if (!GPFunctions.Equals(m_FontActive, value)) { m_FontActive = value; DoPropertyChange(this, "FontActive"); } }
		}

		private bool ShouldSerializeFontInactive() { return PropertyShouldSerialize("FontInactive"); }
		private void ResetFontInactive() { PropertyReset("FontInactive"); }
		[Description("The font of the other labels; none means the control's font."), RefreshProperties(RefreshProperties.All)]
		public Font FontInactive
		{
			get { return m_FontInactive == null && !GettingDefault && ControlBase != null ? ControlBase.Font : m_FontInactive; }
			set { PropertyUpdateDefault("FontInactive", value); if (!GPFunctions.Equals(m_FontInactive, value)) { m_FontInactive = value; DoPropertyChange(this, "FontInactive"); } }
		}

		private bool ShouldSerializeMarginTop() { return PropertyShouldSerialize("MarginTop"); }
		private void ResetMarginTop() { PropertyReset("MarginTop"); }
		[Description("The space above the labels, in text heights."), RefreshProperties(RefreshProperties.All)]
		public double MarginTop
		{
			get { return m_MarginTop; }
			set { PropertyUpdateDefault("MarginTop", value); if (m_MarginTop != value) { m_MarginTop = value; DoPropertyChange(this, "MarginTop"); } }
		}

		private bool ShouldSerializeMarginBottom() { return PropertyShouldSerialize("MarginBottom"); }
		private void ResetMarginBottom() { PropertyReset("MarginBottom"); }
		[Description("The space below the labels, in text heights."), RefreshProperties(RefreshProperties.All)]
		public double MarginBottom
		{
			get { return m_MarginBottom; }
			set { PropertyUpdateDefault("MarginBottom", value); if (m_MarginBottom != value) { m_MarginBottom = value; DoPropertyChange(this, "MarginBottom"); } }
		}

		private bool ShouldSerializeMarginSides() { return PropertyShouldSerialize("MarginSides"); }
		private void ResetMarginSides() { PropertyReset("MarginSides"); }
		[Description("The space at the left and right of the labels, in digit widths."), RefreshProperties(RefreshProperties.All)]
		public double MarginSides
		{
			get { return m_MarginSides; }
			set { PropertyUpdateDefault("MarginSides", value); if (m_MarginSides != value) { m_MarginSides = value; DoPropertyChange(this, "MarginSides"); } }
		}

		private bool ShouldSerializeMarginRow() { return PropertyShouldSerialize("MarginRow"); }
		private void ResetMarginRow() { PropertyReset("MarginRow"); }
		[Description("The space between the two rows of three labels, in text heights."), RefreshProperties(RefreshProperties.All)]
		public double MarginRow
		{
			get { return m_MarginRow; }
			set { PropertyUpdateDefault("MarginRow", value); if (m_MarginRow != value) { m_MarginRow = value; DoPropertyChange(this, "MarginRow"); } }
		}

		private bool ShouldSerializeMarginCol() { return PropertyShouldSerialize("MarginCol"); }
		private void ResetMarginCol() { PropertyReset("MarginCol"); }
		[Description("The space between the left and right labels, in digit widths."), RefreshProperties(RefreshProperties.All)]
		public double MarginCol
		{
			get { return m_MarginCol; }
			set { PropertyUpdateDefault("MarginCol", value); if (m_MarginCol != value) { m_MarginCol = value; DoPropertyChange(this, "MarginCol"); } }
		}

		private bool ShouldSerializeDrawOutline() { return PropertyShouldSerialize("DrawOutline"); }
		private void ResetDrawOutline() { PropertyReset("DrawOutline"); }
		[Description("Draws a line around the plate."), RefreshProperties(RefreshProperties.All)]
		public bool DrawOutline
		{
			get { return m_DrawOutline; }
			set { PropertyUpdateDefault("DrawOutline", value); if (m_DrawOutline != value) { m_DrawOutline = value; DoPropertyChange(this, "DrawOutline"); } }
		}

		/// <summary>
		/// Where a click selects the first position, as last drawn
		/// </summary>
		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public Rectangle PositionClickRect1 { get { return m_PositionClickRect1; } }

		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public Rectangle PositionClickRect2 { get { return m_PositionClickRect2; } }

		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public Rectangle PositionClickRect3 { get { return m_PositionClickRect3; } }
		#endregion

		#region Layout and drawing
		/// <summary>
		/// Measures a label in both fonts and keeps the larger width and the larger height. A
		/// label's box is then the same whether it is active or not, so the plate keeps its size as
		/// the selection moves. Example: 30×14 active and 28×16 inactive give 30×16.
		/// </summary>
		private SizeF TextSize(PaintArgs p, string text)
		{
			SizeF a = p.Graphics.MeasureString(text, FontActive);
			SizeF b = p.Graphics.MeasureString(text, FontInactive);
			return new SizeF(Math.Max(a.Width, b.Width), Math.Max(a.Height, b.Height));
		}

		/// <summary>
		/// The size of the plate with its labels and margins
		/// </summary>
		public SizeF GetRequiredSize(PaintArgs p)
		{
			// unit.Width scales the side and column margins, unit.Height the vertical ones.
			SizeF unit = p.TextSize(FontInactive);
			SizeF s1 = TextSize(p, m_PositionText1);
			SizeF s2 = TextSize(p, m_PositionText2);
			// The side margin counts twice, once at each end.
			float sides = (float)(2 * m_MarginSides * unit.Width);
			float col = (float)(m_MarginCol * unit.Width);
			float height = (float)((m_MarginTop + m_MarginBottom) * unit.Height);
			if (m_PositionCount == 2)
			{
				// Example: unit 8×14, MarginSides 1, MarginCol 2, labels 20 and 30 wide and 14
				// high, MarginTop and MarginBottom 0.5. The width is 16 + 20 + 16 + 30 = 82 and
				// the height is 14 + 14 = 28.
				return new SizeF(sides + s1.Width + col + s2.Width, height + Math.Max(s1.Height, s2.Height));
			}
			SizeF s3 = TextSize(p, m_PositionText3);
			// The top label and the bottom row share the width, so the wider of the two sets it.
			float width = Math.Max(s2.Width, s1.Width + col + s3.Width);
			// The height stacks the top margin, the top label, the row margin, the taller of the
			// two bottom labels and the bottom margin.
			return new SizeF(sides + width, height + s2.Height + (float)(m_MarginRow * unit.Height) + Math.Max(s1.Height, s3.Height));
		}

		/// <summary>
		/// Draws the plate in the draw rectangle, the selected position's label active, and keeps where each label stands
		/// </summary>
		void ISwitchPanelPanel.Draw(PaintArgs p, int position)
		{
			// All boxes are placed inside p.DrawRectangle, as the caller sized it. Labels are
			// pinned to the inner edges, so any width beyond the required size ends up between
			// them.
			RectangleF r = p.DrawRectangle;
			SizeF unit = p.TextSize(FontInactive);
			float top = r.Top + (float)(m_MarginTop * unit.Height);
			float left = r.Left + (float)(m_MarginSides * unit.Width);
			float right = r.Right - (float)(m_MarginSides * unit.Width);
			SizeF s1 = TextSize(p, m_PositionText1);
			SizeF s2 = TextSize(p, m_PositionText2);
			// r3 stays empty with two positions, which later gives an empty third click rectangle.
			RectangleF r1, r2, r3 = RectangleF.Empty;
			if (m_PositionCount == 2)
			{
				// Both labels share the taller height, so their vertically centred texts line up.
				float row = Math.Max(s1.Height, s2.Height);
				r1 = new RectangleF(left, top, s1.Width, row);
				// Right-aligned at the inner right edge.
				r2 = new RectangleF(right - s2.Width, top, s2.Width, row);
			}
			else
			{
				SizeF s3 = TextSize(p, m_PositionText3);
				// The top label is centred on the whole plate rectangle, not on the area inside
				// the side margins. Both give the same middle, since the two side margins are
				// equal.
				r2 = new RectangleF((r.Left + r.Right - s2.Width) / 2, top, s2.Width, s2.Height);
				// The bottom row starts MarginRow text heights below the top label.
				float second = r2.Bottom + (float)(m_MarginRow * unit.Height);
				float row = Math.Max(s1.Height, s3.Height);
				r1 = new RectangleF(left, second, s1.Width, row);
				r3 = new RectangleF(right - s3.Width, second, s3.Width, row);
			}
			// The click rectangles are updated before painting. X, Y, Width and Height are each
			// rounded on their own, so 10.4, 5.6, 20.3, 14.7 becomes 10, 6, 20, 15.
			m_PositionClickRect1 = Rectangle.Round(r1);
			m_PositionClickRect2 = Rectangle.Round(r2);
			m_PositionClickRect3 = Rectangle.Round(r3);

			// The background is filled first so the outline and the labels draw on top of it.
			p.FillRectangle(p.Brush(m_BackColor), r);
			if (m_DrawOutline)
			{
				// DrawRectangle covers one pixel beyond Width and Height, so subtracting 1 keeps a
				// one-pixel outline inside r.
				p.Graphics.DrawRectangle(p.Pen(m_ForeColorInactive), r.Left, r.Top, r.Width - 1, r.Height - 1);
			}
			// The format is disposed after the last label. Centring it both ways puts each text in
			// the middle of a box sized for its larger rendering.
			using (StringFormat format = new StringFormat())
			{
				format.Alignment = StringAlignment.Center;
				format.LineAlignment = StringAlignment.Center;
				// position is zero-based: 0, 1 and 2 pick PositionText1, 2 and 3. Any other value,
				// such as -1, draws every label inactive.
				DrawText(p, m_PositionText1, r1, position == 0, format);
				DrawText(p, m_PositionText2, r2, position == 1, format);
				// The same test as in the layout above, so a third label is drawn exactly when r3
				// was set.
				if (m_PositionCount != 2)
				{
					DrawText(p, m_PositionText3, r3, position == 2, format);
				}
			}
		}

		/// <summary>
		/// Both the font and the brush colour follow the active flag.
		/// </summary>
		private void DrawText(PaintArgs p, string text, RectangleF r, bool active, StringFormat format)
		{
			p.Graphics.DrawString(text, active ? FontActive : FontInactive, p.Brush(active ? m_ForeColorActive : m_ForeColorInactive), r, format);
		}
		#endregion
	}
}
