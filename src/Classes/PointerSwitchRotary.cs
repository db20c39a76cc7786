/*
 * Holds the look of a rotary switch's pointer (style, color, length and width) and draws it around
 * a center point at a given angle. Every property setter first passes the value to
 * PropertyUpdateDefault, then stores it and raises DoPropertyChange only when it differs from the
 * current value. Callers go through IPointerSwitchRotary: RequiredSize reports the footprint, and
 * Draw picks a bar or an arrow shape from Style. Both shapes use the edge-shading rule in
 * GetAngleShadowColor.
 */
using Solvonex.Design;
using Solvonex.Classes;
using System.Drawing;
using System.ComponentModel;
using System.Drawing.Design;
using System.Windows.Forms;
using Solvonex.Types;
using Solvonex;

namespace Solvonex.Classes
{
	[Editor(typeof(Solvonex.Design.PointerSwitchRotaryUITypeEditor), typeof(UITypeEditor))]
	[Description("Contains the properties that control the slider's pointer properties.")]
	[DefaultProperty("Style")]
	public sealed class PointerSwitchRotary : SubClassBase, IPointerSwitchRotary
	{
		public PointerSwitchRotary()
			: base()
		{
			DoCreate();
		}

		private Solvonex.Types.PointerStyleSwitchRotary m_Style;
		private System.Drawing.Color m_Color;
		private int m_Length;
		private int m_Width;

		protected override void CreateObjects()
		{
			base.CreateObjects();
		}

		protected override void SetDefaults()
		{
			base.SetDefaults();
		}

		/// <summary>
		/// Serialization and reset are handled by the base, keyed by the property name, so the
		/// string must match the property exactly; Color, Length and Width repeat this pattern.
		/// </summary>
		private bool ShouldSerializeStyle()
		{
			return PropertyShouldSerialize("Style");
		}
		private void ResetStyle()
		{
			PropertyReset("Style");
		}
		[Category("Solvonex"), RefreshProperties(RefreshProperties.All), Description("")]
		public Solvonex.Types.PointerStyleSwitchRotary Style
		{
			get { return m_Style; }
			set
			{
				// The value is recorded with the base before the change check, so this runs even
				// when the new value equals the current one.
				PropertyUpdateDefault("Style", value);

				if (Style != value)
				{
					m_Style = value;
					DoPropertyChange(this, "Style");
				}

			}
		}



		private bool ShouldSerializeColor()
		{
			return PropertyShouldSerialize("Color");
		}
		private void ResetColor()
		{
			PropertyReset("Color");
		}
		[Description("")]
		[RefreshProperties(RefreshProperties.All)]
		public System.Drawing.Color Color
		{
			get
			{
				// While GettingDefault is set, the raw field is returned, so the fallback below is
				// not reported as the default.
				if (GettingDefault)
					return m_Color;

				// An empty color inherits the owning control's BackColor; the setter compares
				// against this resolved value, not against the field.
				if ((this.m_Color == Color.Empty) && (ControlBase != null))
					return this.ControlBase.BackColor;

				return m_Color;
			}
			set
			{
				PropertyUpdateDefault("Color", value);

				if (Color != value)
				{
					m_Color = value;
					DoPropertyChange(this, "Color");
				}

			}
		}



		private bool ShouldSerializeLength()
		{
			return PropertyShouldSerialize("Length");
		}
		private void ResetLength()
		{
			PropertyReset("Length");
		}
		[Description("")]
		[RefreshProperties(RefreshProperties.All)]
		public int Length
		{
			get { return m_Length; }
			set
			{
				PropertyUpdateDefault("Length", value);

				if (Length != value)
				{
					m_Length = value;
					DoPropertyChange(this, "Length");
				}

			}
		}



		private bool ShouldSerializeWidth()
		{
			return PropertyShouldSerialize("Width");
		}
		private void ResetWidth()
		{
			PropertyReset("Width");
		}
		[Description(""), RefreshProperties(RefreshProperties.All)]
		public int Width
		{
			get { return m_Width; }
			set
			{
				PropertyUpdateDefault("Width", value);

				if (Width != value)
				{
					m_Width = value;
					DoPropertyChange(this, "Width");
				}
			}
		}

		SizeF IPointerSwitchRotary.RequiredSize
		{
			get
			{
				return this.RequiredSize;
			}
		}

		/// <summary>
		/// Width is the size across the pointer and Length the size along it; Width 10 and Length
		/// 40 give 10 x 40.
		/// </summary>
		private SizeF RequiredSize
		{
			get
			{
				return new SizeF(Width, Length);
			}
		}

		/// <summary>
		/// Edges facing 270 or more, or from 0 up to 90, get the light shade and all others the
		/// dark one, so 300 gives light and 120 gives dark. The system control color uses the
		/// system 3D shades, and any other color is darkened or lightened from itself.
		/// </summary>
		private System.Drawing.Color GetAngleShadowColor(PaintArgs p, double angle)
		{
			System.Drawing.Color cDarkest;
			System.Drawing.Color cLightest;

			if (Color != System.Drawing.SystemColors.Control)
			{
                cDarkest = PaintArgs.Darken4(Color);
                cLightest = PaintArgs.Lighten4(Color);
			}
			else
			{
				cDarkest = System.Drawing.SystemColors.ControlDarkDark;
				cLightest = System.Drawing.SystemColors.ControlLightLight;
			}

			if ((angle >= (270))) return cLightest;

			if (((angle >= (0))) && (angle < (90))) return cLightest;

			return cDarkest;
		}

		void IPointerSwitchRotary.Draw(PaintArgs p, System.Drawing.Point centerPoint, float angle, bool mouseDown)
		{
			Draw(p, centerPoint, angle, mouseDown);
		}

		/// <summary>
		/// Draws the Bar style as a rectangle Length long and Width wide, centered on centerPoint
		/// and filled with Color, or with a lighter Color while the mouse is down.
		/// </summary>
		private void DrawBar(PaintArgs p, System.Drawing.Point centerPoint, float angle, bool mouseDown)
		{
			System.Drawing.Color cFill;
			System.Drawing.Point point1;
			System.Drawing.Point point2;
			System.Drawing.Point p1;
			System.Drawing.Point p2;
			System.Drawing.Point[] points = new System.Drawing.Point[4];

			double[] edgeAngles = new double[4];


			if (mouseDown)
			{
                cFill = PaintArgs.Lighten3(Color);
			}
			else
			{
				cFill = Color;
			}

			// Each edge angle adds a fixed side offset to the pointer angle and the paint
			// rotation, so the bevel follows the on-screen direction; with angle 0 and no rotation
			// the offsets 270, 0, 90 and 180 give two light edges and two dark ones.
			edgeAngles[0] = Math2.AngleNormalized((270 + angle + p.RotationAngle));
			edgeAngles[1] = Math2.AngleNormalized((0 + angle + p.RotationAngle));
			edgeAngles[2] = Math2.AngleNormalized((90 + angle + p.RotationAngle));
			edgeAngles[3] = Math2.AngleNormalized((180 + angle + p.RotationAngle));

			// The end midpoints sit Length/2 either side of the center using integer division, so
			// an odd Length such as 41 spans 20 each way.
			point1 = Math2.ToRotatedPoint(angle - 180, Length / 2, centerPoint);
			point2 = Math2.ToRotatedPoint(angle, Length / 2, centerPoint);
			points[0] = Math2.ToRotatedPoint(angle + 90, Width / 2, point1);
			points[1] = Math2.ToRotatedPoint(angle - 90, Width / 2, point1);
			points[2] = Math2.ToRotatedPoint(angle - 90, Width / 2, point2);
			points[3] = Math2.ToRotatedPoint(angle + 90, Width / 2, point2);
			// A black mark runs from 1 to 8 pixels inside the leading end; with Length 40 it spans
			// 19 to 12 from the center.
			p1 = Math2.ToRotatedPoint(angle, Length / 2 - 1, centerPoint);
            p2 = Math2.ToRotatedPoint(angle, Length / 2 - 8, centerPoint);
			p.Graphics.FillPolygon(p.Brush(cFill), points);


			p.Graphics.DrawLine(p.Pen(this.GetAngleShadowColor(p, edgeAngles[0])), points[1], points[0]);
			p.Graphics.DrawLine(p.Pen(this.GetAngleShadowColor(p, edgeAngles[1])), points[2], points[1]);
			p.Graphics.DrawLine(p.Pen(this.GetAngleShadowColor(p, edgeAngles[2])), points[3], points[2]);
			p.Graphics.DrawLine(p.Pen(this.GetAngleShadowColor(p, edgeAngles[3])), points[0], points[3]);

            p.Graphics.DrawLine(p.Pen(System.Drawing.Color.Black), p1, p2);
		}

		/// <summary>
		/// Draws the Pointer style as a five-point arrow: the shaft stops Width/2 short of Length/2
		/// and the tip reaches Length/2, so Length 40 and Width 10 put the shoulders at 15 and the
		/// tip at 20.
		/// </summary>
		private void DrawPointer(PaintArgs p, System.Drawing.Point centerPoint, float angle, bool mouseDown)
		{
			System.Drawing.Color cFill;
			System.Drawing.Point point1;
			System.Drawing.Point point2;
			System.Drawing.Point[] points = new System.Drawing.Point[5];
			double[] edgeAngles = new double[5];


			if (mouseDown)
			{
                cFill = PaintArgs.Lighten3(Color);
			}
			else
			{
				cFill = Color;
			}
			edgeAngles[0] = Math2.AngleNormalized((270 + angle + p.RotationAngle));
			edgeAngles[1] = Math2.AngleNormalized((0 + angle + p.RotationAngle));
			edgeAngles[2] = Math2.AngleNormalized((90 + angle + p.RotationAngle));
			edgeAngles[3] = Math2.AngleNormalized((180 + angle + p.RotationAngle));
			// Both sloping tip edges share the 180 offset, so they always take the same bevel
			// color.
			edgeAngles[4] = Math2.AngleNormalized((180 + angle + p.RotationAngle));

			point1 = Math2.ToRotatedPoint(angle - 180, Length / 2, centerPoint);
			point2 = Math2.ToRotatedPoint(angle, Length / 2 - (Width / 2), centerPoint);
			points[0] = Math2.ToRotatedPoint(angle + 90, (Width / 2), point1);
			points[1] = Math2.ToRotatedPoint(angle - 90, (Width / 2), point1);
			points[2] = Math2.ToRotatedPoint(angle - 90, (Width / 2), point2);
			points[3] = Math2.ToRotatedPoint(angle, (Width / 2), point2);
			points[4] = Math2.ToRotatedPoint(angle + 90, (Width / 2), point2);

			p.Graphics.FillPolygon(p.Brush(cFill), points);

			p.Graphics.DrawLine(p.Pen(this.GetAngleShadowColor(p, edgeAngles[0])), points[1], points[0]);
			p.Graphics.DrawLine(p.Pen(this.GetAngleShadowColor(p, edgeAngles[1])), points[2], points[1]);
			p.Graphics.DrawLine(p.Pen(this.GetAngleShadowColor(p, edgeAngles[2])), points[3], points[2]);
			p.Graphics.DrawLine(p.Pen(this.GetAngleShadowColor(p, edgeAngles[3])), points[4], points[3]);
			p.Graphics.DrawLine(p.Pen(this.GetAngleShadowColor(p, edgeAngles[4])), points[0], points[4]);
		}

		private void Draw(PaintArgs p, System.Drawing.Point centerPoint, float angle, bool mouseDown)
		{
			// Antialiasing applies only to this drawing and is set back to Default afterwards; a
			// Style that is neither Bar nor Pointer draws nothing.
			p.Graphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;

            if (Style == Solvonex.Types.PointerStyleSwitchRotary.Bar)
			{
				this.DrawBar(p, centerPoint, angle, mouseDown);
			}
            else if (Style == Solvonex.Types.PointerStyleSwitchRotary.Pointer)
			{
				this.DrawPointer(p, centerPoint, angle, mouseDown);
			}

			p.Graphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.Default;
		}

	}
}
