/*
 * Holds a control's frame settings, a style and a wished thickness, and paints the frame as nested
 * one-pixel rings drawn inward from the edge of the draw rectangle. Thickness gives the width a
 * style really takes, which ControlBase takes off every side to find its inner rectangle. The
 * two-argument Draw paints with that width, while the four-argument Draw takes any style and width
 * from its caller. Each ring is a lighter or darker shade of the back colour.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using Solvonex.Types;

namespace Solvonex.Classes
{
	/// <summary>
	/// The frame a control draws around its inner rectangle
	/// </summary>
	public sealed class BorderControl : SubClassBase
	{
		private BorderStyleControl m_Style;
		private int m_ThicknessDesired;

		public BorderControl()
		{
			DoCreate();
		}

		protected override void SetDefaults()
		{
			// With Style None, Thickness is 0 whatever ThicknessDesired holds, so a new control
			// has no frame until a style is chosen.
			base.SetDefaults();
			Style = BorderStyleControl.None;
			ThicknessDesired = 1;
		}

		private bool ShouldSerializeStyle() { return PropertyShouldSerialize("Style"); }
		private void ResetStyle() { PropertyReset("Style"); }
		[Description("The style of the frame."), RefreshProperties(RefreshProperties.All)]
		public BorderStyleControl Style
		{
			get { return m_Style; }
			set
			{
				// Called before the equality test, so even setting the current value reaches
				// PropertyUpdateDefault; DoPropertyChange follows only on a real change.
				PropertyUpdateDefault("Style", value);
				if (m_Style != value)
				{
					m_Style = value;
					DoPropertyChange(this, "Style");
				}
			}
		}

		private bool ShouldSerializeThicknessDesired() { return PropertyShouldSerialize("ThicknessDesired"); }
		private void ResetThicknessDesired() { PropertyReset("ThicknessDesired"); }
		[Description("The thickness of the frame, for the styles whose thickness can be chosen."), RefreshProperties(RefreshProperties.All)]
		public int ThicknessDesired
		{
			get { return m_ThicknessDesired; }
			set
			{
				PropertyUpdateDefault("ThicknessDesired", value);
				if (m_ThicknessDesired != value)
				{
					m_ThicknessDesired = value;
					DoPropertyChange(this, "ThicknessDesired");
				}
			}
		}

		/// <summary>
		/// The thickness the frame takes with its style
		/// </summary>
		[Browsable(false)]
		public int Thickness
		{
			get { return ThicknessOf(m_Style, m_ThicknessDesired); }
		}

		/// <summary>
		/// Only styles not fixed here take ThicknessDesired, with a negative value clamped to 0:
		/// Double with 4 gives 4, while Sunken with 4 gives 2.
		/// </summary>
		private static int ThicknessOf(BorderStyleControl style, int desired)
		{
			switch (style)
			{
				case BorderStyleControl.None: return 0;
				case BorderStyleControl.LineClient: return 1;
				case BorderStyleControl.Simple3D:
				case BorderStyleControl.Sunken: return 2;
				case BorderStyleControl.SmoothLineThree: return 3;
				default: return Math.Max(desired, 0);
			}
		}

		/// <summary>
		/// Draws the frame of the given style and thickness inside the draw rectangle
		/// </summary>
		public void Draw(PaintArgs p, BorderStyleControl style, int thickness, Color backColor)
		{
			Rectangle r = p.DrawRectangleInt;
			// GDI+ lines at Right and Bottom fall on the pixel past the edge, so one is taken off
			// to keep the outer ring inside the rectangle.
			r.Width -= 1;
			r.Height -= 1;
			Color light = PaintArgs.Lighten3(backColor);
			Color dark = PaintArgs.Darken4(backColor);
			switch (style)
			{
				case BorderStyleControl.None:
					return;
				case BorderStyleControl.LineClient:
					p.Graphics.DrawRectangle(p.Pen(dark), r);
					break;
				case BorderStyleControl.Flat:
				case BorderStyleControl.FlatDown:
					bool down = style == BorderStyleControl.FlatDown;
					// Each pass draws one ring and moves one pixel inward; a thickness of 0 or
					// less draws nothing.
					for (int i = 0; i < thickness; i++)
					{
						Frame(p, r, down ? dark : light, down ? light : dark);
						r.Inflate(-1, -1);
					}
					break;
				case BorderStyleControl.Simple3D:
				case BorderStyleControl.Sunken:
					for (int i = 0; i < 2; i++)
					{
						Frame(p, r, i == 0 ? dark : PaintArgs.Darken1(backColor), i == 0 ? light : backColor);
						r.Inflate(-1, -1);
					}
					break;
				case BorderStyleControl.Double:
					for (int i = 0; i < thickness; i++)
					{
						// The outer half of the rings is light at top left and the inner half dark
						// there: thickness 4 gives two of each, and with 3, thickness / 2 is 1, so
						// one light-topped ring then two dark-topped ones.
						Frame(p, r, i < thickness / 2 ? light : dark, i < thickness / 2 ? dark : light);
						r.Inflate(-1, -1);
					}
					break;
				case BorderStyleControl.SmoothLineThree:
					for (int i = 0; i < 3; i++)
					{
						p.Graphics.DrawRectangle(p.Pen(i == 1 ? dark : light), r);
						r.Inflate(-1, -1);
					}
					break;
			}
		}

		/// <summary>
		/// Draws the control's own frame, of its Style and Thickness
		/// </summary>
		public void Draw(PaintArgs p, Color backColor)
		{
			Draw(p, m_Style, Thickness, backColor);
		}

		private static void Frame(PaintArgs p, Rectangle r, Color topLeft, Color bottomRight)
		{
			// The top-right and bottom-left corner pixels are drawn twice, and the bottomRight
			// colour, drawn last, wins there.
			p.Graphics.DrawLine(p.Pen(topLeft), r.Left, r.Bottom, r.Left, r.Top);
			p.Graphics.DrawLine(p.Pen(topLeft), r.Left, r.Top, r.Right, r.Top);
			p.Graphics.DrawLine(p.Pen(bottomRight), r.Right, r.Top, r.Right, r.Bottom);
			p.Graphics.DrawLine(p.Pen(bottomRight), r.Right, r.Bottom, r.Left, r.Bottom);
		}
	}
}
