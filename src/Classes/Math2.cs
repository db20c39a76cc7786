using System;
using System.Drawing;

namespace Solvonex.Classes
{
	/// <summary>
	/// Angle and point arithmetic. Angles are in degrees, counter-clockwise from the positive x axis (3 o'clock), as on paper:
	/// 90 is 12 o'clock, 180 is 9 o'clock.
	/// </summary>
	public sealed class Math2
	{
		private Math2()
		{
		}

		public static double ToRadians(double degrees)
		{
			return degrees * Math.PI / 180.0;
		}

		public static double ToAngle(double radians)
		{
			return radians * 180.0 / Math.PI;
		}

		/// <summary>
		/// The angle brought into 0 (included) to 360 (excluded)
		/// </summary>
		public static double AngleNormalized(double angle)
		{
			// The remainder keeps the sign of the angle, hence the correction: -90 gives 270, and
			// 720 gives 0.
			angle = angle % 360.0;
			return angle < 0 ? angle + 360.0 : angle;
		}

		/// <summary>
		/// The angle at which the point (x, y) stands seen from the centre, 0 to 360
		/// </summary>
		public static double PointToAngle(Point center, int x, int y)
		{
			// Screen y grows downward, so it is subtracted the other way round. A point straight
			// above the centre gives 90, one straight below gives 270.
			return AngleNormalized(ToAngle(Math.Atan2(center.Y - y, x - center.X)));
		}

		/// <summary>
		/// The point at the given angle and distance from the centre
		/// </summary>
		public static Point ToRotatedPoint(double angle, double radius, Point center)
		{
			double a = ToRadians(angle);
			// Math.Round rounds halves to even, so 2.5 becomes 2. Angle 90 and radius 10 from (50,
			// 50) give (50, 40).
			return new Point((int)Math.Round(center.X + radius * Math.Cos(a)), (int)Math.Round(center.Y - radius * Math.Sin(a)));
		}

		/// <summary>
		/// The part of the value after its whole number: 12.25 gives 0.25
		/// </summary>
		public static double Fraction(double value)
		{
			// Floor makes negative values count up from below: -1.25 gives 0.75.
			return value - Math.Floor(value);
		}

		public static void Switch(ref float a, ref float b)
		{
			float c = a;
			a = b;
			b = c;
		}
	}

	/// <summary>
	/// General purpose functions
	/// </summary>
	public sealed class GPFunctions
	{
		private GPFunctions()
		{
		}

		/// <summary>
		/// True when both fonts are null, or both describe the same font
		/// </summary>
		public static bool Equals(Font a, Font b)
		{
			// When either font is null, the result is true only if both are.
			if (a == null || b == null)
			{
				return a == b;
			}
			return a.Equals(b);
		}
	}

	/// <summary>
	/// The extent of what a control draws, grown point by point, to centre the drawing in the space it has
	/// </summary>
	public class DrawExtent
	{
		private float m_MinX;
		private float m_MaxX;
		private float m_MinY;
		private float m_MaxY;

		public DrawExtent()
		{
			Reset();
		}

		public void Reset()
		{
			// Minimums start at the largest float and maximums at the smallest, so the first point
			// added sets both. Until then the extent counts as empty.
			m_MinX = float.MaxValue;
			m_MinY = float.MaxValue;
			m_MaxX = float.MinValue;
			m_MaxY = float.MinValue;
		}

		public void AddX(float x)
		{
			m_MinX = Math.Min(m_MinX, x);
			m_MaxX = Math.Max(m_MaxX, x);
		}

		public void AddY(float y)
		{
			m_MinY = Math.Min(m_MinY, y);
			m_MaxY = Math.Max(m_MaxY, y);
		}

		public void Add(RectangleF r)
		{
			AddX(r.Left);
			AddX(r.Right);
			AddY(r.Top);
			AddY(r.Bottom);
		}

		public int MaxWidth
		{
			// An empty extent gives 0, and a span of 10.2 gives 11.
			get { return m_MaxX < m_MinX ? 0 : (int)Math.Ceiling(m_MaxX - m_MinX); }
		}

		public int MaxHeight
		{
			get { return m_MaxY < m_MinY ? 0 : (int)Math.Ceiling(m_MaxY - m_MinY); }
		}

		/// <summary>
		/// The centre point moved so that the extent stands in the middle of the rectangle
		/// </summary>
		public Point GetNewCenterPoint(Point center, RectangleF r)
		{
			if (m_MaxX < m_MinX || m_MaxY < m_MinY)
			{
				return center;
			}
			// The rectangle's middle less the extent's middle. A rectangle from 0 to 100 and an
			// extent from 10 to 50 move the centre 20 to the right.
			float dx = (r.Left + r.Right) / 2f - (m_MinX + m_MaxX) / 2f;
			float dy = (r.Top + r.Bottom) / 2f - (m_MinY + m_MaxY) / 2f;
			return new Point((int)Math.Round(center.X + dx), (int)Math.Round(center.Y + dy));
		}
	}
}
