using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Solvonex.Types;

namespace Solvonex.Classes
{
	/// <summary>
	/// Bevel thicknesses with a name: Thin is one pixel, Object makes the bevel as thick as the shape it edges
	/// </summary>
	public static class BevelThickness
	{
		public const int Thin = 1;
		/// <summary>
		/// DrawEdges caps the band width at half the shorter side, so this value gives the thickest
		/// bevel the rectangle allows.
		/// </summary>
		public const int Object = int.MaxValue;
	}

	/// <summary>
	/// What a shape asks of its bevel
	/// </summary>
	public interface IBevel
	{
		void Draw(PaintArgs p, Color color, Orientation orientation);
		void DrawRange(PaintArgs p, Color color, Orientation orientation);
	}

	/// <summary>
	/// The 3D edge of a rectangle: raised (lit top left), lowered, flat, or a face shaded from its middle out.
	/// </summary>
	[Description("The 3D edge of a shape")]
	public sealed class Bevel : SubClassBase, IBevel
	{
		#region Variables
		private BevelStyle m_Style;
		private int m_Thickness;
		private bool m_Visible;
		private Color m_Color;
		private int m_MarginEdge;
		#endregion

		#region Constructors
		public Bevel()
		{
			DoCreate();
		}
		#endregion

		#region Properties
		private bool ShouldSerializeStyle() { return PropertyShouldSerialize("Style"); }
		private void ResetStyle() { PropertyReset("Style"); }
		[Description("How the edge is drawn"), RefreshProperties(RefreshProperties.All)]
		public BevelStyle Style
		{
			get { return m_Style; }
			set { PropertyUpdateDefault("Style", value); if (m_Style != value) { m_Style = value; DoPropertyChange(this, "Style"); } }
		}

		private bool ShouldSerializeThickness() { return PropertyShouldSerialize("Thickness"); }
		private void ResetThickness() { PropertyReset("Thickness"); }
		[Description("The width of the edge in pixels"), RefreshProperties(RefreshProperties.All)]
		public int Thickness
		{
			get { return m_Thickness; }
			set { PropertyUpdateDefault("Thickness", value); if (m_Thickness != value) { m_Thickness = value; DoPropertyChange(this, "Thickness"); } }
		}

		private bool ShouldSerializeVisible() { return PropertyShouldSerialize("Visible"); }
		private void ResetVisible() { PropertyReset("Visible"); }
		[Description("Whether the bevel is drawn"), RefreshProperties(RefreshProperties.All)]
		public bool Visible
		{
			get { return m_Visible; }
			set { PropertyUpdateDefault("Visible", value); if (m_Visible != value) { m_Visible = value; DoPropertyChange(this, "Visible"); } }
		}

		private bool ShouldSerializeColor() { return PropertyShouldSerialize("Color"); }
		private void ResetColor() { PropertyReset("Color"); }
		[Description("The face colour; empty takes the colour of the shape"), RefreshProperties(RefreshProperties.All)]
		public Color Color
		{
			get { return m_Color; }
			set { PropertyUpdateDefault("Color", value); if (m_Color != value) { m_Color = value; DoPropertyChange(this, "Color"); } }
		}

		private bool ShouldSerializeMarginEdge() { return PropertyShouldSerialize("MarginEdge"); }
		private void ResetMarginEdge() { PropertyReset("MarginEdge"); }
		[Description("The gap in pixels between the bevel and the edge of its rectangle"), RefreshProperties(RefreshProperties.All)]
		public int MarginEdge
		{
			get { return m_MarginEdge; }
			set { PropertyUpdateDefault("MarginEdge", value); if (m_MarginEdge != value) { m_MarginEdge = value; DoPropertyChange(this, "MarginEdge"); } }
		}
		#endregion

		#region Drawing
		/// <summary>
		/// Draws the edges of the bevel just inside the draw rectangle (less MarginEdge), in the colour given when
		/// Color is empty; GradiantInOut shades the whole face across the orientation, lighter in the middle
		/// </summary>
		public void Draw(PaintArgs p, Color color, Orientation orientation)
		{
			DrawBevel(p, color, orientation, false);
		}

		/// <summary>
		/// Draws the whole bevelled face over the draw rectangle (less MarginEdge): the face filled, then its edges
		/// </summary>
		public void DrawRange(PaintArgs p, Color color, Orientation orientation)
		{
			DrawBevel(p, color, orientation, true);
		}

		/// <summary>
		/// Nothing is drawn while Visible is false. MarginEdge shrinks the rectangle on every side,
		/// so a margin of 3 takes 6 pixels off the width and the height.
		/// </summary>
		private void DrawBevel(PaintArgs p, Color color, Orientation orientation, bool filled)
		{
			if (!m_Visible)
			{
				return;
			}
			Color face = m_Color.IsEmpty ? color : m_Color;
			// Inflate changes the draw rectangle held by p, which the caller shares, so it is put
			// back at the end.
			RectangleF saved = p.DrawRectangle;
			p.Inflate(-m_MarginEdge, -m_MarginEdge);
			RectangleF r = p.DrawRectangle;
			// A margin as large as half the width or height leaves nothing to draw. For example, a
			// width of 10 with MarginEdge 5 leaves a width of 0.
			if (r.Width > 0 && r.Height > 0)
			{
				// The gradient covers the whole face in both Draw and DrawRange, and it takes no
				// notice of Thickness.
				if (m_Style == BevelStyle.GradiantInOut)
				{
					p.DrawGradientCenter(face, orientation);
				}
				else
				{
					if (filled)
					{
						p.FillRectangle(p.Brush(face), r);
					}
					DrawEdges(p, r, face);
				}
			}
			p.DrawRectangle = saved;
		}

		private void DrawEdges(PaintArgs p, RectangleF r, Color face)
		{
			// Example: for a 20 x 8 rectangle with Thickness 10, t is min(10, 4) = 4, so the top
			// and bottom bands meet in the middle without crossing. A Thickness of zero or less
			// draws nothing.
			float t = Math.Min(m_Thickness, Math.Min(r.Width, r.Height) / 2f);
			if (t <= 0)
			{
				return;
			}
			// Any style other than Raised or Lowered, such as Flat, draws both bands in the face
			// colour.
			Color topLeft = face;
			Color bottomRight = face;
			if (m_Style == BevelStyle.Raised)
			{
				topLeft = PaintArgs.Lighten3(face);
				bottomRight = PaintArgs.Darken4(face);
			}
			else if (m_Style == BevelStyle.Lowered)
			{
				topLeft = PaintArgs.Darken4(face);
				bottomRight = PaintArgs.Lighten3(face);
			}
			// The left and top band form one six-point polygon. Its corners are mitred along the
			// diagonals, so it meets the lower band at the top-right and bottom-left corners.
			PointF[] upper = new PointF[]
			{
				new PointF(r.Left, r.Bottom), new PointF(r.Left, r.Top), new PointF(r.Right, r.Top),
				new PointF(r.Right - t, r.Top + t), new PointF(r.Left + t, r.Top + t), new PointF(r.Left + t, r.Bottom - t)
			};
			PointF[] lower = new PointF[]
			{
				new PointF(r.Right, r.Top), new PointF(r.Right, r.Bottom), new PointF(r.Left, r.Bottom),
				new PointF(r.Left + t, r.Bottom - t), new PointF(r.Right - t, r.Bottom - t), new PointF(r.Right - t, r.Top + t)
			};
			p.Graphics.FillPolygon(p.Brush(topLeft), upper);
			// The lower band is drawn second, so it lies on top where the two polygons share an
			// edge.
			p.Graphics.FillPolygon(p.Brush(bottomRight), lower);
		}
		#endregion
	}
}
