/*
 * Places and draws the labels of a rotary switch on rays from its centre. The owner sets
 * ScaleRange through the interface and calls Calculate, which stores the radius and each label's
 * rectangle. Draw then uses those stored values to paint a mark, an optional call-out line and the
 * label on each ray. Going outward from the radius, each ray holds Margin, the mark, the call-out,
 * TextMargin and then the label.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using Solvonex.Types;

namespace Solvonex.Classes
{
	/// <summary>
	/// A discreet angular scale as its switch sees it: the arc it lays its labels along
	/// </summary>
	public interface IScaleDisplayDiscreetAngular : IScaleDisplayDiscreet
	{
		ScaleRangeDiscreetAngular ScaleRange { get; set; }
	}

	/// <summary>
	/// The labels of a rotary switch around its pointer: at each position a mark, a call-out line, then the label
	/// </summary>
	[Description("The labels drawn around the switch.")]
	public sealed class ScaleDisplayDiscreetAngular : ScaleDisplayDiscreet, IScaleDisplayDiscreetAngular
	{
		private int m_CallOutLength;
		private StringAlignmentDiscreetAngular m_TextAlignment;
		private ScaleRangeDiscreetAngular m_ScaleRange;
		private int m_Radius;

		public ScaleDisplayDiscreetAngular()
		{
			DoCreate();
		}

		ScaleRangeDiscreetAngular IScaleDisplayDiscreetAngular.ScaleRange
		{
			get { return m_ScaleRange; }
			set { m_ScaleRange = value; }
		}

		#region Properties
		private bool ShouldSerializeCallOutLength() { return PropertyShouldSerialize("CallOutLength"); }
		private void ResetCallOutLength() { PropertyReset("CallOutLength"); }
		/// <summary>
		/// The length of the line from each mark out to its label, in pixels
		/// </summary>
		[Description("The length of the line from each mark out to its label, in pixels."), RefreshProperties(RefreshProperties.All)]
		public int CallOutLength
		{
			get { return m_CallOutLength; }
			set { PropertyUpdateDefault("CallOutLength", value); if (m_CallOutLength != value) { m_CallOutLength = value; DoPropertyChange(this, "CallOutLength"); } }
		}

		private bool ShouldSerializeTextAlignment() { return PropertyShouldSerialize("TextAlignment"); }
		private void ResetTextAlignment() { PropertyReset("TextAlignment"); }
		[Description("How the labels stand at the end of their call-outs."), RefreshProperties(RefreshProperties.All)]
		public StringAlignmentDiscreetAngular TextAlignment
		{
			get { return m_TextAlignment; }
			set { PropertyUpdateDefault("TextAlignment", value); if (m_TextAlignment != value) { m_TextAlignment = value; DoPropertyChange(this, "TextAlignment"); } }
		}
		#endregion

		private int MarkerDepth
		{
			// A mark is drawn centred Size beyond Radius + Margin, so it takes twice its Size
			// along the ray; hidden marks take no room.
			get { return Markers.Style == MarkerStyleLabel.Hidden ? 0 : 2 * Markers.Size; }
		}

		private Font ItemFont(int index, int activeIndex)
		{
			return index == activeIndex ? TextActiveFont : TextInactiveFont;
		}

		private Color ItemColor(int index, int activeIndex)
		{
			return index == activeIndex ? TextActiveForeColor : TextInactiveForeColor;
		}

		void IScaleDisplayDiscreet.Calculate(PaintArgs p, ScaleDiscreetItemCollection items, Point center, int activeIndex, int radius)
		{
			m_Radius = radius;
			// For example, radius 40, Margin 3, marks of Size 4 (depth 8), a call-out of 10 and
			// TextMargin 2 give a text radius of 63.
			int textRadius = radius + Margin + MarkerDepth + CallOutLength + TextMargin;
			for (int i = 0; i < items.Count; i++)
			{
				double angle = m_ScaleRange.ValueToAngle(i, items.Count);
				// Each label is measured in its own font, active or inactive, so the active label
				// may get a larger box.
				SizeF size = p.Graphics.MeasureString(items[i].Text, ItemFont(i, activeIndex));
				double a = Math2.ToRadians(angle);
				// Center: the label's middle on the ray, its near side at the text radius
				double beyond = size.Width / 2 * Math.Abs(Math.Cos(a)) + size.Height / 2 * Math.Abs(Math.Sin(a));
				// c is in whole pixels, because ToRotatedPoint returns a Point.
				Point c = Math2.ToRotatedPoint(angle, textRadius + beyond, center);
				items[i].TextRectangle = new RectangleF(c.X - size.Width / 2, c.Y - size.Height / 2, size.Width, size.Height);
			}
		}

		void IScaleDisplayDiscreet.Draw(PaintArgs p, ScaleDiscreetItemCollection items, Point center, int activeIndex, Color backColor)
		{
			if (!Visible)
			{
				return;
			}
			// The call-out starts where the marks end.
			int callOut = m_Radius + Margin + MarkerDepth;
			using (StringFormat format = new StringFormat())
			{
				format.Alignment = StringAlignment.Center;
				format.LineAlignment = StringAlignment.Center;
				for (int i = 0; i < items.Count; i++)
				{
					double angle = m_ScaleRange.ValueToAngle(i, items.Count);
					Color color = ItemColor(i, activeIndex);
					Markers.Draw(p, Math2.ToRotatedPoint(angle, m_Radius + Margin + Markers.Size, center), backColor);
					if (CallOutLength > 0)
					{
						// The line takes the label's colour, so the active position's call-out
						// stands out with its label.
						p.Graphics.DrawLine(p.Pen(color), Math2.ToRotatedPoint(angle, callOut, center), Math2.ToRotatedPoint(angle, callOut + CallOutLength, center));
					}
					// The centred StringFormat puts the text in the middle of the rectangle that
					// Calculate sized to it.
					p.Graphics.DrawString(items[i].Text, ItemFont(i, activeIndex), p.Brush(color), items[i].TextRectangle, format);
				}
			}
		}
	}
}
