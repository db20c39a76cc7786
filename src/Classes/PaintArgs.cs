using System;
using System.Collections;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using Solvonex.Types;

namespace Solvonex.Classes
{
	/// <summary>
	/// What a control and its sub-classes draw with: the graphics, the rectangle being drawn into (which can be
	/// moved and shrunk, and Reset to where it began), the current colour and cached pens and brushes.
	/// </summary>
	public class PaintArgs : IDisposable
	{
		private readonly Graphics m_Graphics;
		private readonly RectangleF m_StartRectangle;
		private RectangleF m_DrawRectangle;
		private Color m_Color;
		private Color m_FaceColorFlat;
		private Color m_FaceColorLight;
		private Color m_FaceColorDark;
		private float m_RotationAngle;
		private readonly Hashtable m_Pens = new Hashtable();
		private readonly Hashtable m_Brushes = new Hashtable();

		public PaintArgs(Graphics graphics, Rectangle r, Color color)
		{
			m_Graphics = graphics;
			m_StartRectangle = r;
			m_DrawRectangle = r;
			m_Color = color;
			// This goes through the property so the light and dark faces follow. An Empty colour
			// gives the system control colour for the faces, while Color itself stays Empty.
			FaceColorFlat = color.IsEmpty ? SystemColors.Control : color;
		}

		public Graphics Graphics { get { return m_Graphics; } }

		/// <summary>
		/// The colour being drawn with
		/// </summary>
		public Color Color
		{
			get { return m_Color; }
			set { m_Color = value; }
		}

		/// <summary>
		/// The rotation of the control's drawing, in degrees
		/// </summary>
		public float RotationAngle
		{
			get { return m_RotationAngle; }
			set { m_RotationAngle = value; }
		}

		#region Rectangle
		public RectangleF DrawRectangle
		{
			get { return m_DrawRectangle; }
			set { m_DrawRectangle = value; }
		}

		public Rectangle DrawRectangleInt
		{
			get { return Rectangle.Round(m_DrawRectangle); }
		}

		/// <summary>
		/// The left edge; setting it moves the rectangle, keeping its width
		/// </summary>
		public float Left { get { return m_DrawRectangle.Left; } set { m_DrawRectangle.X = value; } }
		/// <summary>
		/// The top edge; setting it moves the rectangle, keeping its height
		/// </summary>
		public float Top { get { return m_DrawRectangle.Top; } set { m_DrawRectangle.Y = value; } }
		public float Right { get { return m_DrawRectangle.Right; } }
		public float Bottom { get { return m_DrawRectangle.Bottom; } }
		public float Width { get { return m_DrawRectangle.Width; } set { m_DrawRectangle.Width = value; } }
		public float Height { get { return m_DrawRectangle.Height; } set { m_DrawRectangle.Height = value; } }
		/// <summary>
		/// Math.Round rounds halves to even, so left 0 and width 5 give a centre of 2, not 3.
		/// </summary>
		public int CenterX { get { return (int)Math.Round(m_DrawRectangle.Left + m_DrawRectangle.Width / 2f); } }
		public int CenterY { get { return (int)Math.Round(m_DrawRectangle.Top + m_DrawRectangle.Height / 2f); } }
		public Point CenterPoint { get { return new Point(CenterX, CenterY); } }

		/// <summary>
		/// Back to the rectangle the arguments began with, and no colour
		/// </summary>
		public void Reset()
		{
			ResetRectangle();
			// Face colours and the rotation angle are left as they are.
			m_Color = Color.Empty;
		}

		public void ResetRectangle()
		{
			m_DrawRectangle = m_StartRectangle;
		}

		public void Inflate(float x, float y)
		{
			m_DrawRectangle.Inflate(x, y);
		}

		public void OffsetX(float x)
		{
			m_DrawRectangle.Offset(x, 0);
		}

		/// <summary>
		/// The square around a centre point with the given radius
		/// </summary>
		public RectangleF GetRadiusRectangle(Point center, float radius)
		{
			return new RectangleF(center.X - radius, center.Y - radius, radius * 2, radius * 2);
		}
		#endregion

		#region Pens and brushes
		/// <summary>
		/// Pens and brushes returned here belong to these arguments. Callers must not dispose them;
		/// Dispose does.
		/// </summary>
		public Pen Pen(Color color)
		{
			// Plain pens are keyed by Color and pens with a width by an "argb/width" string, so
			// the two kinds never share an entry. Color equality also compares names, so a named
			// colour and the same ARGB value get separate pens.
			Pen pen = (Pen)m_Pens[color];
			if (pen == null)
			{
				pen = new Pen(color);
				m_Pens[color] = pen;
			}
			return pen;
		}

		/// <summary>
		/// A cached pen of the colour and width
		/// </summary>
		public Pen Pen(Color color, float width)
		{
			string key = color.ToArgb().ToString() + "/" + width.ToString();
			Pen pen = (Pen)m_Pens[key];
			if (pen == null)
			{
				pen = new Pen(color, width);
				m_Pens[key] = pen;
			}
			return pen;
		}

		public SolidBrush Brush(Color color)
		{
			SolidBrush brush = (SolidBrush)m_Brushes[color];
			if (brush == null)
			{
				brush = new SolidBrush(color);
				m_Brushes[color] = brush;
			}
			return brush;
		}

		public void Dispose()
		{
			foreach (Pen pen in m_Pens.Values)
			{
				pen.Dispose();
			}
			foreach (Brush brush in m_Brushes.Values)
			{
				brush.Dispose();
			}
			// Clearing after disposal makes later calls create fresh pens and brushes instead of
			// returning disposed ones.
			m_Pens.Clear();
			m_Brushes.Clear();
		}
		#endregion

		#region Face colours
		/// <summary>
		/// The colour of a flat face; setting it also sets the light and dark faces beside it
		/// </summary>
		public Color FaceColorFlat
		{
			get { return m_FaceColorFlat; }
			set
			{
				m_FaceColorFlat = value;
				m_FaceColorLight = Lighten3(value);
				m_FaceColorDark = Darken4(value);
			}
		}

		public Color FaceColorLight
		{
			get { return m_FaceColorLight; }
			// This is overwritten the next time FaceColorFlat is set.
			set { m_FaceColorLight = value; }
		}

		public Color FaceColorDark
		{
			get { return m_FaceColorDark; }
			set { m_FaceColorDark = value; }
		}

		/// <summary>
		/// The colour of a face lit from the top left: light on the top and left, dark on the bottom and right;
		/// swapped when the shape is pressed in
		/// </summary>
		public Color ToFaceColor(FaceReference face, bool pressed)
		{
			// The inequality flips the result when pressed: the top face is light at rest and dark
			// when pressed, and the bottom face the other way round.
			bool lit = face == FaceReference.Top || face == FaceReference.Left || face == FaceReference.TopLeft || face == FaceReference.BottomLeft;
			// The top right face is always flat, pressed or not.
			if (face == FaceReference.TopRight)
			{
				return m_FaceColorFlat;
			}
			return lit != pressed ? m_FaceColorLight : m_FaceColorDark;
		}
		#endregion

		#region Drawing
		public void FillRectangle(Brush brush, RectangleF r)
		{
			m_Graphics.FillRectangle(brush, r);
		}

		public void FillCircle(Point center, float radius, Color color)
		{
			m_Graphics.FillEllipse(Brush(color), GetRadiusRectangle(center, radius));
		}

		/// <summary>
		/// Fills the draw rectangle with the colour, lighter in the middle and darker at both sides
		/// </summary>
		public void DrawGradientCenter(Color color, Orientation orientation)
		{
			RectangleF r = m_DrawRectangle;
			// A zero width or height would make the gradient brush throw, so nothing is drawn.
			if (r.Width <= 0 || r.Height <= 0)
			{
				return;
			}
			// Vertical gives angle 0, so the shading runs across the width of a vertical bar.
			float angle = orientation == Orientation.Vertical ? 0f : 90f;
			using (LinearGradientBrush brush = new LinearGradientBrush(r, Darken1(color), Darken1(color), angle))
			{
				ColorBlend blend = new ColorBlend(3);
				blend.Colors = new Color[] { Darken1(color), Lighten2(color), Darken1(color) };
				blend.Positions = new float[] { 0f, 0.5f, 1f };
				brush.InterpolationColors = blend;
				m_Graphics.FillRectangle(brush, r);
			}
		}

		/// <summary>
		/// Draws a band of the given width along a circle from one angle to another, darker at its edges
		/// </summary>
		public void DrawGradientArc(Color color, float startAngle, float stopAngle, Point center, float radius, float width)
		{
			if (width <= 0)
			{
				return;
			}
			// The pen is centred on the path, so a path at radius + width / 2 puts the band
			// between radius and radius + width. Radius 40 and width 10 give a path of 45 and a
			// band from 40 to 50.
			RectangleF r = GetRadiusRectangle(center, radius + width / 2f);
			using (Pen pen = new Pen(color, width))
			{
				// GDI+ measures angles clockwise on the screen; these are counter-clockwise
				m_Graphics.DrawArc(pen, r, -startAngle, startAngle - stopAngle);
			}
		}

		/// <summary>
		/// A simple frame just inside the draw rectangle, which then shrinks by its width
		/// </summary>
		public void DrawBorder(BorderStyleSimple style, Color backColor)
		{
			Rectangle r = DrawRectangleInt;
			// Lines and DrawRectangle cover the right and bottom pixels too, so a frame 100 pixels
			// wide is drawn with width 99.
			r.Width -= 1;
			r.Height -= 1;
			switch (style)
			{
				case BorderStyleSimple.None:
					return;
				case BorderStyleSimple.Flat:
					m_Graphics.DrawRectangle(Pen(Darken4(backColor)), r);
					// Each frame takes one pixel off every side of the draw rectangle.
					// Raised10Inset takes two, and None leaves the rectangle as it was.
					Inflate(-1, -1);
					return;
				case BorderStyleSimple.Raised:
				case BorderStyleSimple.Down:
				case BorderStyleSimple.Raised10Inset:
					bool down = style == BorderStyleSimple.Down;
					Color light = Lighten3(backColor);
					Color dark = Darken4(backColor);
					Draw3D(r, down ? dark : light, down ? light : dark);
					Inflate(-1, -1);
					if (style == BorderStyleSimple.Raised10Inset)
					{
						// The second frame sits one pixel inside the first, with its colours
						// swapped.
						r.Inflate(-1, -1);
						Draw3D(r, dark, light);
						Inflate(-1, -1);
					}
					return;
			}
		}

		private void Draw3D(Rectangle r, Color topLeft, Color bottomRight)
		{
			m_Graphics.DrawLine(Pen(topLeft), r.Left, r.Bottom, r.Left, r.Top);
			m_Graphics.DrawLine(Pen(topLeft), r.Left, r.Top, r.Right, r.Top);
			// The right and bottom edges are drawn last, so the top right and bottom left corner
			// pixels take the bottom right colour.
			m_Graphics.DrawLine(Pen(bottomRight), r.Right, r.Top, r.Right, r.Bottom);
			m_Graphics.DrawLine(Pen(bottomRight), r.Right, r.Bottom, r.Left, r.Bottom);
		}

		/// <summary>
		/// A dotted frame inside the draw rectangle, in the colour that shows on the back colour
		/// </summary>
		public void DrawFocusRectangle(Color backColor)
		{
			ControlPaint.DrawFocusRectangle(m_Graphics, DrawRectangleInt, Color.Empty, backColor);
		}

		public SizeF TextSize(Font font)
		{
			// Only the size of a single "0" is measured.
			return m_Graphics.MeasureString("0", font);
		}
		#endregion

		#region Colours
		/// <summary>
		/// Alpha is kept. Amount 0 gives the colour and 1 gives the other. Darken4 of red 200 gives
		/// 200 - 80 = 120; Lighten3 of 100 gives 146.5, rounded to even 146.
		/// </summary>
		private static Color Blend(Color color, Color with, double amount)
		{
			return Color.FromArgb(color.A,
				(int)Math.Round(color.R + (with.R - color.R) * amount),
				(int)Math.Round(color.G + (with.G - color.G) * amount),
				(int)Math.Round(color.B + (with.B - color.B) * amount));
		}

		public static Color Darken1(Color color) { return Blend(color, Color.Black, 0.1); }
		public static Color Darken4(Color color) { return Blend(color, Color.Black, 0.4); }
		public static Color Lighten2(Color color) { return Blend(color, Color.White, 0.2); }
		public static Color Lighten3(Color color) { return Blend(color, Color.White, 0.3); }
		public static Color Lighten4(Color color) { return Blend(color, Color.White, 0.4); }

		/// <summary>
		/// The colour a lamp of this colour shows when it is off: the same hue, much darker
		/// </summary>
		public static Color ToOffColor(Color color)
		{
			// This blends 0.7 of the way toward black, so red 200 gives 60.
			return Blend(color, Color.Black, 0.7);
		}
		#endregion
	}
}
