using System;
using System.Drawing;
using Solvonex.Types;

namespace Solvonex.Classes
{
	/// <summary>
	/// The outlines of pointers, fitted to the draw rectangle of the arguments and pointing the given way.
	/// East and DownRight point right, DownLeft left (the pointers beside an upright scale), North up.
	/// </summary>
	public sealed class Shapes
	{
		private Shapes()
		{
		}

		/// <summary>
		/// Only North and DownLeft turn the shape; every other direction, East and DownRight
		/// included, points right.
		/// </summary>
		private static int Heading(Direction direction)
		{
			if (direction == Direction.North)
			{
				return 90;
			}
			return direction == Direction.DownLeft ? 180 : 0;
		}

		/// <summary>
		/// A five-sided pointer: a bar with a pointed end. The points run so that the first three edges face up or
		/// left and the last two down or right (for light and dark faces).
		/// </summary>
		public static Point[] GetPointerPoints(PaintArgs p, Direction direction)
		{
			Rectangle r = p.DrawRectangleInt;
			int cx = r.Left + r.Width / 2, cy = r.Top + r.Height / 2;
			switch (Heading(direction))
			{
				case 90:
					// Pointing up, the shoulders sit half the width below the top, so the tip is a
					// right angle. For example, width 10 puts them 5 pixels down.
					return new Point[] { new Point(cx, r.Top), new Point(r.Left, r.Top + r.Width / 2), new Point(r.Left, r.Bottom), new Point(r.Right, r.Bottom), new Point(r.Right, r.Top + r.Width / 2) };
				case 180:
					// Pointing left, the tip is at the middle of the left side and the shoulders
					// are half the height in from it.
					return new Point[] { new Point(r.Right, r.Top), new Point(r.Left + r.Height / 2, r.Top), new Point(r.Left, cy), new Point(r.Left + r.Height / 2, r.Bottom), new Point(r.Right, r.Bottom) };
				default:
					return new Point[] { new Point(r.Right, cy), new Point(r.Right - r.Height / 2, r.Top), new Point(r.Left, r.Top), new Point(r.Left, r.Bottom), new Point(r.Right - r.Height / 2, r.Bottom) };
			}
		}

		/// <summary>
		/// A triangle with its base on one side of the rectangle and its tip in the middle of the opposite side
		/// </summary>
		public static Point[] GetTrianglePoints(PaintArgs p, Direction direction)
		{
			Rectangle r = p.DrawRectangleInt;
			int cx = r.Left + r.Width / 2, cy = r.Top + r.Height / 2;
			switch (Heading(direction))
			{
				case 90:
					return new Point[] { new Point(r.Left, r.Bottom), new Point(cx, r.Top), new Point(r.Right, r.Bottom) };
				case 180:
					return new Point[] { new Point(r.Right, r.Top), new Point(r.Left, cy), new Point(r.Right, r.Bottom) };
				default:
					return new Point[] { new Point(r.Left, r.Top), new Point(r.Right, cy), new Point(r.Left, r.Bottom) };
			}
		}
	}

	/// <summary>
	/// Draws the simple frames of BorderStyleSimple around the draw rectangle
	/// </summary>
	public sealed class BorderSimple
	{
		private BorderSimple()
		{
		}

		/// <summary>
		/// Draws the frame in the shades of the colour; the draw rectangle shrinks by its width
		/// </summary>
		public static void Draw(PaintArgs p, BorderStyleSimple style, Color color)
		{
			p.DrawBorder(style, color);
		}
	}

	/// <summary>
	/// Draws the bevelled frames of round shapes
	/// </summary>
	public sealed class BorderSpecial
	{
		private BorderSpecial()
		{
		}

		/// <summary>
		/// A ring of the given width just inside the ellipse: light at the top left and dark at the bottom right
		/// when raised, the other way when lowered
		/// </summary>
		public static void DrawEllipse(PaintArgs p, RectangleF rect, BevelStyle style, int width)
		{
			if (style != BevelStyle.Raised && style != BevelStyle.Lowered)
			{
				return;
			}
			Color topLeft = style == BevelStyle.Raised ? p.FaceColorLight : p.FaceColorDark;
			Color bottomRight = style == BevelStyle.Raised ? p.FaceColorDark : p.FaceColorLight;
			RectangleF r = rect;
			// A pen is centred on its path, so the rectangle shrinks by half the width to keep the
			// ring inside rect. For example, width 4 insets it by 2.
			r.Inflate(-width / 2f, -width / 2f);
			// GDI+ angles run clockwise from the right. Starting at 135 and sweeping 180 covers
			// the left and top half; starting at 315 covers the right and bottom half.
			p.Graphics.DrawArc(p.Pen(topLeft, width), r, 135, 180);
			p.Graphics.DrawArc(p.Pen(bottomRight, width), r, 315, 180);
		}
	}
}
