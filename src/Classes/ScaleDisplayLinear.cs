/*
 * Maps values to pixel rows on a vertical scale and draws its ticks, side lines, labels and colour
 * bars. The owning control sets EdgeRef, PixelsTop, PixelsBottom and the clip rows through
 * IScaleDisplayLinear. ValueToPixels and PixelsToValue convert between values and rows across that
 * span. Layout places each label in a column beyond the tick band and records MaxWidth, the width
 * the scale needs; DrawScale then draws from those positions. Side and BandEdge turn Direction
 * into the direction in which the band grows and the x where it starts.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using Solvonex.Types;

namespace Solvonex.Classes
{
	/// <summary>
	/// What a straight control asks of its scale: where it stands, the room it needs, and value to pixel and back
	/// </summary>
	public interface IScaleDisplayLinear : IScaleDisplay
	{
		float EdgeRef { get; set; }
		/// <summary>
		/// ClipTop and ClipBottom bound the rows that Layout may move labels into; PixelsTop and
		/// PixelsBottom are the rows of the range's ends.
		/// </summary>
		float ClipTop { get; set; }
		float ClipBottom { get; set; }
		float PixelsTop { get; set; }
		float PixelsBottom { get; set; }
		/// <summary>
		/// PixelsBottom minus PixelsTop, which is positive when the bottom lies below the top.
		/// </summary>
		float PixelsSpan { get; }
		/// <summary>
		/// Set by Layout: the width from EdgeRef across the margin, the ticks and the label column.
		/// </summary>
		int MaxWidth { get; }
		float ValueToPixels(double value);
		double PixelsToValue(float pixels);
		void DrawColorBar(PaintArgs p, double start, double stop, Color color);
	}

	/// <summary>
	/// An upright scale: the minimum at PixelsBottom and the maximum at PixelsTop (the other way with Reverse).
	/// Its ticks stand Margin from EdgeRef, on the side away from Direction (Left: the ticks, then the labels, go to
	/// the right of EdgeRef; Right: to its left).
	/// </summary>
	[Description("")]
	public sealed class ScaleDisplayLinear : ScaleDisplay, IScaleDisplayLinear
	{
		#region Variables
		private bool m_AntiAliasEnabled;
		private SideDirection m_Direction;
		private TextRotation m_TextRotation;
		private StringAlignment m_TextAlignment;
		private float m_EdgeRef;
		private float m_ClipTop;
		private float m_ClipBottom;
		private float m_PixelsTop;
		private float m_PixelsBottom;
		private int m_MaxWidth;
		#endregion

		public ScaleDisplayLinear()
		{
			DoCreate();
		}

		#region Properties
		private bool ShouldSerializeAntiAliasEnabled() { return PropertyShouldSerialize("AntiAliasEnabled"); }
		private void ResetAntiAliasEnabled() { PropertyReset("AntiAliasEnabled"); }
		[Description("Whether the ticks and lines are drawn smoothed."), RefreshProperties(RefreshProperties.All)]
		public bool AntiAliasEnabled { get { return m_AntiAliasEnabled; } set { PropertyUpdateDefault("AntiAliasEnabled", value); if (m_AntiAliasEnabled != value) { m_AntiAliasEnabled = value; DoPropertyChange(this, "AntiAliasEnabled"); } } }

		private bool ShouldSerializeDirection() { return PropertyShouldSerialize("Direction"); }
		private void ResetDirection() { PropertyReset("Direction"); }
		[Description("The side of the scale the pointer stands on."), RefreshProperties(RefreshProperties.All)]
		public SideDirection Direction { get { return m_Direction; } set { PropertyUpdateDefault("Direction", value); if (m_Direction != value) { m_Direction = value; DoPropertyChange(this, "Direction"); } } }

		private bool ShouldSerializeTextRotation() { return PropertyShouldSerialize("TextRotation"); }
		private void ResetTextRotation() { PropertyReset("TextRotation"); }
		[Description("Turn of the labels (all TextRotation values draw them upright)."), RefreshProperties(RefreshProperties.All)]
		public TextRotation TextRotation { get { return m_TextRotation; } set { PropertyUpdateDefault("TextRotation", value); if (m_TextRotation != value) { m_TextRotation = value; DoPropertyChange(this, "TextRotation"); } } }

		private bool ShouldSerializeTextAlignment() { return PropertyShouldSerialize("TextAlignment"); }
		private void ResetTextAlignment() { PropertyReset("TextAlignment"); }
		[Description("Where the labels stand in their column: Near is beside the ticks."), RefreshProperties(RefreshProperties.All)]
		public StringAlignment TextAlignment { get { return m_TextAlignment; } set { PropertyUpdateDefault("TextAlignment", value); if (m_TextAlignment != value) { m_TextAlignment = value; DoPropertyChange(this, "TextAlignment"); } } }

		/// <summary>
		/// The range the scale shows
		/// </summary>
		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public ScaleRangeLinear ScaleRange { get { return (ScaleRangeLinear)((IScaleDisplay)this).Range; } }

		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public float EdgeRef { get { return m_EdgeRef; } set { m_EdgeRef = value; } }

		/// <summary>
		/// The pixel of the range's minimum
		/// </summary>
		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public float PixelsMin { get { return ValueToPixels(RangeMin); } }

		/// <summary>
		/// The pixel of the range's maximum
		/// </summary>
		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public float PixelsMax { get { return ValueToPixels(RangeMax); } }
		#endregion

		#region IScaleDisplayLinear
		float IScaleDisplayLinear.ClipTop { get { return m_ClipTop; } set { m_ClipTop = value; } }
		float IScaleDisplayLinear.ClipBottom { get { return m_ClipBottom; } set { m_ClipBottom = value; } }
		float IScaleDisplayLinear.PixelsTop { get { return m_PixelsTop; } set { m_PixelsTop = value; } }
		float IScaleDisplayLinear.PixelsBottom { get { return m_PixelsBottom; } set { m_PixelsBottom = value; } }
		float IScaleDisplayLinear.PixelsSpan { get { return m_PixelsBottom - m_PixelsTop; } }
		int IScaleDisplayLinear.MaxWidth { get { return m_MaxWidth; } }
		double IScaleDisplayLinear.PixelsToValue(float pixels) { return PixelsToValue(pixels); }
		void IScaleDisplayLinear.DrawColorBar(PaintArgs p, double start, double stop, Color color) { DrawColorBar(p, start, stop, color); }
		#endregion

		protected override double RangeMin { get { return ScaleRange.Min; } }
		protected override double RangeMax { get { return ScaleRange.Max; } }
		/// <summary>
		/// Absolute, so a swapped top and bottom still give a positive length.
		/// </summary>
		protected override float PixelsAlong { get { return Math.Abs(m_PixelsBottom - m_PixelsTop); } }

		protected override float TextExtent(SizeF size)
		{
			// Labels stack along a vertical scale, so their height is what they take along it.
			return size.Height;
		}

		/// <summary>
		/// 1 when the ticks go right from EdgeRef, -1 when they go left
		/// </summary>
		private int Side { get { return Direction == SideDirection.Right ? -1 : 1; } }

		/// <summary>
		/// The x of the band's inner edge, Margin away from EdgeRef in the Side direction.
		/// </summary>
		private float BandEdge { get { return m_EdgeRef + Side * Margin; } }

		#region Value and pixels
		/// <summary>
		/// The pixel row of a value
		/// </summary>
		public float ValueToPixels(double value)
		{
			// A zero span maps every value to part 0, the minimum's row. With Min 0, Max 100,
			// PixelsTop 10 and PixelsBottom 210, value 25 gives part 0.25 and row 210 − 50 = 160,
			// or 10 + 50 = 60 with Reverse. Values outside the range are not clamped here and land
			// beyond the ends.
			double span = RangeMax - RangeMin;
			double part = span == 0 ? 0 : (value - RangeMin) / span;
			float pixels = m_PixelsBottom - m_PixelsTop;
			return ScaleRange.Reverse ? (float)(m_PixelsTop + part * pixels) : (float)(m_PixelsBottom - part * pixels);
		}

		private double PixelsToValue(float pixels)
		{
			float height = m_PixelsBottom - m_PixelsTop;
			// This is the inverse of ValueToPixels: in that example, row 160 gives (210 − 160) /
			// 200 = 0.25, which is value 25. A zero height returns RangeMin.
			double part = height == 0 ? 0 : (ScaleRange.Reverse ? pixels - m_PixelsTop : m_PixelsBottom - pixels) / height;
			return RangeMin + part * (RangeMax - RangeMin);
		}

		/// <summary>
		/// Fills the band of the major ticks between two values with a colour
		/// </summary>
		public void DrawColorBar(PaintArgs p, double start, double stop, Color color)
		{
			float y1 = ValueToPixels(ValueClamped(start));
			float y2 = ValueToPixels(ValueClamped(stop));
			// The band lies right of BandEdge when Side is 1 and ends at it when Side is −1, so in
			// that case its left x moves back by the tick length.
			float x = Side > 0 ? BandEdge : BandEdge - TickMajor.Length;
			// Math.Min and Math.Abs keep the height non-negative whichever end is higher, so start
			// and stop may come in either order and Reverse needs no separate case.
			p.Graphics.FillRectangle(p.Brush(color), x, Math.Min(y1, y2), TickMajor.Length, Math.Abs(y2 - y1));
		}
		#endregion

		#region Layout
		protected override void Layout(PaintArgs p)
		{
			// column starts at TextWidthMin and grows to the widest label; margin becomes the
			// largest TextMargin among the ticks that have labels.
			float column = TextWidthMin;
			float margin = 0;
			foreach (ScaleTickItem item in Items)
			{
				if (item.Text != null)
				{
					column = Math.Max(column, item.TextSize.Width);
					margin = Math.Max(margin, ((ScaleTickLabel)item.Tick).TextMargin);
				}
			}
			// When column is 0, the label margin and column add nothing. For example, Margin 2,
			// ticks of 8, a margin of 3 and a widest label of 27.4 give a MaxWidth of ceil(40.4) =
			// 41.
			bool labels = column > 0;
			m_MaxWidth = (int)Math.Ceiling(Margin + TickMajor.Length + (labels ? margin + column : 0));
			// start is the x of the label column's near edge, just past the ticks and the label
			// margin.
			float start = BandEdge + Side * (TickMajor.Length + margin);
			foreach (ScaleTickItem item in Items)
			{
				if (item.Text == null)
				{
					continue;
				}
				float across = item.TextSize.Width;
				float along = item.TextSize.Height;
				// offset is the distance from start to the label's centre. Near puts the label's
				// near edge at start, Far puts its far edge at the column's end, and Center puts
				// its middle in the column's middle. A 20-wide label in a 30-wide column gets 10,
				// 20 or 15.
				float offset = TextAlignment == StringAlignment.Near ? across / 2 : (TextAlignment == StringAlignment.Far ? column - across / 2 : column / 2);
				float y = ValueToPixels(item.Value);
				// Rows are clamped only when the clip window can hold a whole label: with ClipTop
				// 0 and a label 12 high, a label at row 2 moves to row 6.
				if (m_ClipBottom - m_ClipTop >= along)
				{
					y = Math.Max(m_ClipTop + along / 2, Math.Min(m_ClipBottom - along / 2, y));
				}
				item.TextCenter = new PointF(start + Side * offset, y);
			}
		}
		#endregion

		#region Draw
		protected override void DrawScale(PaintArgs p)
		{
			// The current mode is saved and restored before the labels are drawn, so
			// AntiAliasEnabled affects only the ticks and lines, and the caller's mode is kept.
			SmoothingMode mode = p.Graphics.SmoothingMode;
			p.Graphics.SmoothingMode = AntiAliasEnabled ? SmoothingMode.AntiAlias : SmoothingMode.None;
			int band = TickMajor.Length;
			foreach (ScaleTickItem item in Items)
			{
				ScaleTickBase tick = item.Tick;
				float y = ValueToPixels(item.Value);
				// Major ticks start at BandEdge; other ticks start OffsetIn(band) further out, and
				// all of them grow in the Side direction.
				float x = BandEdge + Side * (tick == TickMajor ? 0 : tick.OffsetIn(band));
				p.Graphics.DrawLine(p.Pen(tick.Color, tick.Thickness), x, y, x + Side * tick.Length, y);
			}
			if (LineInnerVisible)
			{
				DrawLine(p, BandEdge);
			}
			if (LineOuterVisible)
			{
				DrawLine(p, BandEdge + Side * band);
			}
			p.Graphics.SmoothingMode = mode;
			foreach (ScaleTickItem item in Items)
			{
				if (item.Text != null)
				{
					DrawText(p, item);
				}
			}
		}

		private void DrawLine(PaintArgs p, float x)
		{
			// Runs from the minimum's row to the maximum's, which spans the range whether or not
			// Reverse swaps them.
			p.Graphics.DrawLine(p.Pen(TickMajor.Color, TickMajor.Thickness), x, PixelsMin, x, PixelsMax);
		}
		#endregion
	}
}
