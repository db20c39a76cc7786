/*
 * Describes and draws the mark placed at each position of a discreet scale: its shape, edge
 * shading, half-size in pixels and colour. Draw builds four corners around the given centre. It
 * either fills them with a dark, light, dark gradient and a dark outline, or fills them in the
 * plain colour and draws each edge in a light or dark shade chosen by the bevel style.
 */
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using Solvonex.Types;

namespace Solvonex.Classes
{
	/// <summary>
	/// The mark drawn at each position of a discreet scale, beside its label
	/// </summary>
	[Description("The mark drawn at each position.")]
	public sealed class MarkerLabel : SubClassBase
	{
		/// <summary>
		/// Hidden makes Draw return at once.
		/// </summary>
		private MarkerStyleLabel m_Style;
		private BevelStyle m_BevelStyle;
		private int m_Size;
		private Color m_Color;

		/// <summary>
		/// The class is sealed, so DoCreate runs directly in its own constructor.
		/// </summary>
		public MarkerLabel()
		{
			DoCreate();
		}

		#region Properties
		private bool ShouldSerializeStyle() { return PropertyShouldSerialize("Style"); }
		private void ResetStyle() { PropertyReset("Style"); }
		[Description("The shape of the mark."), RefreshProperties(RefreshProperties.All)]
		public MarkerStyleLabel Style
		{
			get { return m_Style; }
			set { PropertyUpdateDefault("Style", value); if (m_Style != value) { m_Style = value; DoPropertyChange(this, "Style"); } }
		}

		private bool ShouldSerializeBevelStyle() { return PropertyShouldSerialize("BevelStyle"); }
		private void ResetBevelStyle() { PropertyReset("BevelStyle"); }
		[Description("How the edges of the mark are shaded."), RefreshProperties(RefreshProperties.All)]
		public BevelStyle BevelStyle
		{
			get { return m_BevelStyle; }
			set { PropertyUpdateDefault("BevelStyle", value); if (m_BevelStyle != value) { m_BevelStyle = value; DoPropertyChange(this, "BevelStyle"); } }
		}

		private bool ShouldSerializeSize() { return PropertyShouldSerialize("Size"); }
		private void ResetSize() { PropertyReset("Size"); }
		/// <summary>
		/// Half the width and height of the mark, in pixels
		/// </summary>
		[Description("Half the width and height of the mark, in pixels."), RefreshProperties(RefreshProperties.All)]
		public int Size
		{
			get { return m_Size; }
			set { PropertyUpdateDefault("Size", value); if (m_Size != value) { m_Size = value; DoPropertyChange(this, "Size"); } }
		}

		private bool ShouldSerializeColor() { return PropertyShouldSerialize("Color"); }
		private void ResetColor() { PropertyReset("Color"); }
		[Description("The colour of the mark."), RefreshProperties(RefreshProperties.All)]
		public Color Color
		{
			get { return m_Color; }
			set { PropertyUpdateDefault("Color", value); if (m_Color != value) { m_Color = value; DoPropertyChange(this, "Color"); } }
		}
		#endregion

		/// <summary>
		/// Draws the mark centred on the point: a square, or a trapezoid narrow at the top, lit from the top left
		/// </summary>
		public void Draw(PaintArgs p, Point center, Color backColor)
		{
			if (m_Style == MarkerStyleLabel.Hidden)
			{
				return;
			}
			int s = m_Size;
			// Only the top edge narrows for Trapezoid. With s 8 at centre (50,50), a square spans
			// (42,42) to (58,58), while the trapezoid's top runs from (46,42) to (54,42).
			int top = m_Style == MarkerStyleLabel.Trapezoid ? s / 2 : s;
			// The corners are in the order top left, top right, bottom right, bottom left; the
			// edge lines below depend on this order.
			Point[] points = new Point[]
			{
				new Point(center.X - top, center.Y - s), new Point(center.X + top, center.Y - s),
				new Point(center.X + s, center.Y + s), new Point(center.X - s, center.Y + s)
			};
			Color light = PaintArgs.Lighten3(m_Color);
			Color dark = PaintArgs.Darken4(m_Color);
			// The gradient needs a non-empty rectangle, so a Size of zero or less falls through to
			// the plain fill.
			if (m_BevelStyle == BevelStyle.GradiantInOut && s > 0)
			{
				// An angle of 0 makes the gradient horizontal, so the middle of the blend is
				// lightest along the vertical line through the centre.
				using (LinearGradientBrush brush = new LinearGradientBrush(new Rectangle(center.X - s, center.Y - s, 2 * s, 2 * s), dark, dark, 0f))
				{
					ColorBlend blend = new ColorBlend(3);
					blend.Colors = new Color[] { dark, light, dark };
					blend.Positions = new float[] { 0f, 0.5f, 1f };
					brush.InterpolationColors = blend;
					p.Graphics.FillPolygon(brush, points);
				}
				p.Graphics.DrawPolygon(p.Pen(dark), points);
				// Returns so the bevelled edge lines are not drawn over the gradient.
				return;
			}
			p.Graphics.FillPolygon(p.Brush(m_Color), points);
			// Raised and any other style light the top and left edges and shade the others.
			// Lowered swaps the two shades, and Flat draws every edge dark.
			Color lit = m_BevelStyle == BevelStyle.Lowered ? dark : light;
			Color shade = m_BevelStyle == BevelStyle.Lowered ? light : dark;
			if (m_BevelStyle == BevelStyle.Flat)
			{
				lit = dark;
			}
			// Left and top edges take the lit colour; right and bottom take the shade.
			p.Graphics.DrawLine(p.Pen(lit), points[3], points[0]);
			p.Graphics.DrawLine(p.Pen(lit), points[0], points[1]);
			p.Graphics.DrawLine(p.Pen(shade), points[1], points[2]);
			p.Graphics.DrawLine(p.Pen(shade), points[2], points[3]);
		}
	}
}
