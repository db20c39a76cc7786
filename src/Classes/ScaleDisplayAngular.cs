/*
 * Lays out and draws a scale along a circular arc for a round control. The owner sets CenterPoint,
 * Radius and HubRadius through IScaleDisplayAngular. Layout then measures the hub, the arc, the
 * tick band and the corners of each label, moves CenterPoint to where the extent places it in the
 * draw rectangle, shifts the label centres to match, and stores RequiredSize. DrawScale works from
 * the moved centre and the label centres, so Layout has to run before it. Angles are in degrees,
 * counterclockwise from the positive x axis, with screen y growing downward.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using Solvonex.Types;

namespace Solvonex.Classes
{
	/// <summary>
	/// What a round control asks of its scale: the centre and radius it stands on, the room it needs, and points on it
	/// </summary>
	public interface IScaleDisplayAngular : IScaleDisplay
	{
		Point CenterPoint { get; set; }
		int Radius { get; set; }
		float HubRadius { get; set; }
		Size RequiredSize { get; }
		Point GetScalePoint(double value, float radius);
	}

	/// <summary>
	/// A scale along an arc: the ticks stand outside Radius + Margin, the labels outside the ticks. Generate moves
	/// CenterPoint so that the scale, the labels and the pointers' sector stand in the middle of the space.
	/// </summary>
	[Description("")]
	public sealed class ScaleDisplayAngular : ScaleDisplay, IScaleDisplayAngular
	{
		#region Variables
		private StringAlignmentAngular m_TextAlignment;
		private Point m_CenterPoint;
		private int m_Radius;
		private float m_HubRadius;
		private Size m_RequiredSize;
		#endregion

		public ScaleDisplayAngular()
		{
			DoCreate();
		}

		#region Properties
		private bool ShouldSerializeTextAlignment() { return PropertyShouldSerialize("TextAlignment"); }
		private void ResetTextAlignment() { PropertyReset("TextAlignment"); }
		[Description("How the labels stand: upright, along the circle or along the radius."), RefreshProperties(RefreshProperties.All)]
		public StringAlignmentAngular TextAlignment { get { return m_TextAlignment; } set { PropertyUpdateDefault("TextAlignment", value); if (m_TextAlignment != value) { m_TextAlignment = value; DoPropertyChange(this, "TextAlignment"); } } }
		#endregion

		#region IScaleDisplayAngular
		Point IScaleDisplayAngular.CenterPoint { get { return m_CenterPoint; } set { m_CenterPoint = value; } }
		int IScaleDisplayAngular.Radius { get { return m_Radius; } set { m_Radius = value; } }
		float IScaleDisplayAngular.HubRadius { get { return m_HubRadius; } set { m_HubRadius = value; } }
		Size IScaleDisplayAngular.RequiredSize { get { return m_RequiredSize; } }

		Point IScaleDisplayAngular.GetScalePoint(double value, float radius)
		{
			// Math2.ToRotatedPoint returns a whole-pixel Point around the current CenterPoint, so
			// the result follows the latest Layout.
			return Math2.ToRotatedPoint(ScaleRange.ValueToAngle(value), radius, m_CenterPoint);
		}
		#endregion

		private ScaleRangeAngular ScaleRange { get { return (ScaleRangeAngular)((IScaleDisplay)this).Range; } }
		protected override double RangeMin { get { return ScaleRange.Min; } }
		protected override double RangeMax { get { return ScaleRange.Max; } }

		/// <summary>
		/// The inner edge of the band of the major ticks
		/// </summary>
		private float BandRadius { get { return m_Radius + Margin; } }

		protected override float PixelsAlong
		{
			// This is the arc length at the labels' inner edge: that radius times the span in
			// radians. For example, Radius 100, Margin 5, a major tick of 10 and TextMargin 5 over
			// 270 degrees give 120 × 4.712 ≈ 565 pixels.
			get { return (float)((BandRadius + TickMajor.Length + TickMajor.TextMargin) * Math2.ToRadians(Math.Abs(ScaleRange.AngleSpan))); }
		}

		protected override float TextExtent(SizeF size)
		{
			// Radial labels lie along the ray, so their height is what runs along the arc; the
			// other alignments use the width.
			return TextAlignment == StringAlignmentAngular.Radial ? size.Height : size.Width;
		}

		private PointF PointAt(double angle, double radius, PointF center)
		{
			double a = Math2.ToRadians(angle);
			// The sine is subtracted because screen y grows downward, which keeps angles
			// counterclockwise.
			return new PointF((float)(center.X + radius * Math.Cos(a)), (float)(center.Y - radius * Math.Sin(a)));
		}

		#region Layout
		protected override void Layout(PaintArgs p)
		{
			PointF c = m_CenterPoint;
			float outer = BandRadius + TickMajor.Length;
			DrawExtent extent = new DrawExtent();
			// The hub square counts even when it is larger than the arc, so a big hub still fits.
			extent.Add(new RectangleF(c.X - m_HubRadius, c.Y - m_HubRadius, 2 * m_HubRadius, 2 * m_HubRadius));
			double span = Math.Abs(ScaleRange.AngleSpan);
			// Samples the arc every degree, walking clockwise from AngleMin. The 0.5 slack lets
			// one more step run when the span's fraction is half a degree or more, and Math.Min
			// pulls that step back onto the end: a span of 90.7 samples 0 to 90 and then 90.7.
			for (double d = 0; d <= span + 0.5; d += 1)
			{
				double a = ScaleRange.AngleMin - Math.Min(d, span);
				AddPoint(extent, PointAt(a, m_Radius, c));
				// When the ticks are hidden, the band's outer points are left out and only the
				// radius counts.
				if (Visible)
				{
					AddPoint(extent, PointAt(a, outer, c));
				}
			}
			foreach (ScaleTickItem item in Items)
			{
				if (item.Text == null)
				{
					continue;
				}
				double a = ScaleRange.ValueToAngle(item.Value);
				double r = outer + ((ScaleTickLabel)item.Tick).TextMargin;
				double rad = Math2.ToRadians(a);
				if (TextAlignment == StringAlignmentAngular.Tangent)
				{
					// Tangent turns the text so its baseline runs along the circle; its height
					// then lies on the ray, so half of it sits below the middle.
					r += item.TextSize.Height / 2;
					item.TextAngle = (float)(90 - a);
				}
				else if (TextAlignment == StringAlignmentAngular.Radial)
				{
					// Radial runs the text along the ray, so half its width lies between the inner
					// radius and its middle.
					r += item.TextSize.Width / 2;
					item.TextAngle = (float)-a;
				}
				else
				{
					// Upright adds half the box's reach in the ray's direction. A 30 × 12 label
					// adds 15 at 0°, 6 at 90°, and 10.6 + 4.2 ≈ 14.8 at 45°.
					r += Math.Abs(item.TextSize.Width / 2 * Math.Cos(rad)) + Math.Abs(item.TextSize.Height / 2 * Math.Sin(rad));
					item.TextAngle = 0;
				}
				item.TextCenter = PointAt(a, r, c);
				foreach (PointF corner in TextCorners(item))
				{
					AddPoint(extent, corner);
				}
			}
			Point moved = extent.GetNewCenterPoint(m_CenterPoint, p.DrawRectangle);
			// The centres above were built around the old CenterPoint, so each one moves by the
			// same offset as the centre to keep its place against the arc.
			foreach (ScaleTickItem item in Items)
			{
				item.TextCenter = new PointF(item.TextCenter.X + moved.X - m_CenterPoint.X, item.TextCenter.Y + moved.Y - m_CenterPoint.Y);
			}
			m_CenterPoint = moved;
			m_RequiredSize = new Size(extent.MaxWidth + 1, extent.MaxHeight + 1);
		}

		private static void AddPoint(DrawExtent extent, PointF point)
		{
			extent.AddX(point.X);
			extent.AddY(point.Y);
		}
		#endregion

		#region Draw
		protected override void DrawScale(PaintArgs p)
		{
			PointF c = m_CenterPoint;
			float inner = BandRadius;
			int band = TickMajor.Length;
			foreach (ScaleTickItem item in Items)
			{
				ScaleTickBase tick = item.Tick;
				double a = ScaleRange.ValueToAngle(item.Value);
				// Major ticks fill the band from BandRadius outward; other ticks start
				// OffsetIn(band) further out.
				float start = inner + (tick == TickMajor ? 0 : tick.OffsetIn(band));
				p.Graphics.DrawLine(p.Pen(tick.Color, tick.Thickness), PointAt(a, start, c), PointAt(a, start + tick.Length, c));
			}
			foreach (ScaleTickItem item in Items)
			{
				if (item.Text != null)
				{
					DrawText(p, item);
				}
			}
			if (LineInnerVisible)
			{
				DrawArc(p, inner);
			}
			if (LineOuterVisible)
			{
				DrawArc(p, inner + band);
			}
		}

		private void DrawArc(PaintArgs p, float radius)
		{
			// A radius of zero or less is skipped, so no empty rectangle reaches DrawArc.
			if (radius > 0)
			{
				// GDI+ measures arc angles clockwise, so the counterclockwise AngleMin is negated;
				// a positive AngleSpan then sweeps clockwise, the same way Layout samples it.
				p.Graphics.DrawArc(p.Pen(TickMajor.Color, TickMajor.Thickness), p.GetRadiusRectangle(m_CenterPoint, radius), (float)-ScaleRange.AngleMin, (float)ScaleRange.AngleSpan);
			}
		}
		#endregion
	}
}
