/*
 * Defines one pointer on a linear gauge scale: a numeric Value plus Style, Color, Size and Margin
 * that set how and where the pointer is painted beside a ScaleDisplayLinear. Each property setter
 * passes its value to PropertyUpdateDefault and raises DoPropertyChange only on a real change. The
 * private ShouldSerialize and Reset pairs let the designer save and restore each property. The
 * owning scale calls GetScaleOverlap to learn how far the pointer reaches past the major ticks,
 * and paints it through IPointerGaugeLinear.Draw, which forwards to the private Draw.
 */
using System;
using System.ComponentModel;
using System.Drawing;

using Solvonex.Design;
using Solvonex.Types;
using System.Drawing.Design;
using Solvonex;

namespace Solvonex.Classes
{
	[
	DefaultProperty("ColorBase"),
	TypeConverter(typeof(CollectionItemConverter)),
	Description("")
	]
	public sealed class PointerGaugeLinear : SubClassBase, IPointerGaugeLinear
	{			
		/// <summary>
		/// Created once in CreateObjects and kept for the object's lifetime; the Value setter
		/// copies a number into it rather than replacing it.
		/// </summary>
		private ValueDouble m_Value;
		private PointerStyleGauge m_Style;
		private Color m_Color;
		/// <summary>
		/// Margin and Size are used as pixel distances by Draw and GetScaleOverlap.
		/// </summary>
		private Int32 m_Margin;
		private Int32 m_Size;

		#region Access Methods

		/// <summary>
		/// Explicit interface implementation, so drawing is reached only through
		/// IPointerGaugeLinear while the class's own Draw stays private.
		/// </summary>
		void IPointerGaugeLinear.Draw (PaintArgs p, ScaleDisplayLinear display)
		{
			Draw (p, display);
		}

		#endregion

		#region Constructor

		public PointerGaugeLinear() : base()
		{
			DoCreate();
		}

		protected override void CreateObjects()
		{
			// m_Value must be assigned before AddSubClass receives it, because Value simply
			// returns the field.
			base.CreateObjects ();
			m_Value = new ValueDouble ();
			AddSubClass (Value);
		}

		protected override  void SetDefaults()
		{
			base.SetDefaults ();
			this.Visible = true;
			// Defaults go through the public setters, so each one also passes through
			// PropertyUpdateDefault.
			this.Style = Solvonex.Types.PointerStyleGauge.Pointer;
			this.Color = Color.Blue;
			this.Size = 10;
			this.Margin = 0;
		}

		#endregion	
		
		#region Value Property

		/// <summary>
		/// The designer finds private ShouldSerializeX and ResetX methods by name through
		/// reflection; this pair defers to the ValueDouble object itself.
		/// </summary>
		private Boolean ShouldSerializeValue ()
		{
			return Value.ShouldSerialize ();
		}

		private void ResetValue ()
		{
			Value.ResetToDefault ();
		}

		[
		Category("Solvonex"),
		Description(""),
		DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Content)
		]
		public ValueDouble Value
		{
			get
			{
				return m_Value;
			}
			set
			{
				// Copies only the number into the existing m_Value, so the object registered with
				// AddSubClass stays the same instance.
				m_Value.AsDouble = value.AsDouble;
			}
		}
		#endregion	
		#region Visible

		private Boolean ShouldSerializeVisible ()
		{
			return PropertyShouldSerialize ("Visible");
		}
		
		private void ResetVisible ()
		{
			PropertyReset ("Visible");
		}

		[
		Category("Solvonex"),
		Description(""),
		RefreshProperties(RefreshProperties.All)
		]
		public new Boolean Visible
		{
			get
			{
				return base.Visible;
			}
			set
			{
				base.Visible = value;
			}
		}
		#endregion	
		#region Style

		private Boolean ShouldSerializeStyle ()
		{
			return PropertyShouldSerialize ("Style");
		}
		
		private void ResetStyle ()
		{
			PropertyReset ("Style");
		}
		
		[
		Category("Solvonex"),
		Description(""),
		RefreshProperties(RefreshProperties.All)
		]
		public PointerStyleGauge Style
		{
			get
			{
				return m_Style;
			}
			set
			{
				// Runs on every assignment, even an unchanged one, while the change notification
				// below fires only when the value differs; Size, Margin and Color follow the same
				// pattern.
				PropertyUpdateDefault ("Style", value);
				if (Style != value)
				{
					m_Style = value;					
					DoPropertyChange (this, "Style");
				}
			}
		}
		#endregion
		#region Size

		private Boolean ShouldSerializeSize ()
		{
			return PropertyShouldSerialize ("Size");
		}
		
		private void ResetSize ()
		{
			PropertyReset ("Size");
		}
		
		[
		Category("Solvonex"),
		Description(""),
		RefreshProperties(RefreshProperties.All)
		]
		public Int32 Size
		{
			get
			{
				return m_Size;
			}
			set
			{
				PropertyUpdateDefault ("Size", value);
				if (Size != value)
				{
					m_Size = value;					
					DoPropertyChange (this, "Size");
				}
			}
		}
		#endregion
		#region Margin

		private Boolean ShouldSerializeMargin ()
		{
			return PropertyShouldSerialize ("Margin");
		}
		
		private void ResetMargin ()
		{
			PropertyReset ("Margin");
		}
		
		[
		Category("Solvonex"),
		Description(""),
		RefreshProperties(RefreshProperties.All)
		]
		public Int32 Margin
		{
			get
			{
				return m_Margin;
			}
			set
			{
				PropertyUpdateDefault ("Margin", value);
				if (Margin != value)
				{
					m_Margin = value;					
					DoPropertyChange (this, "Margin");
				}
			}
		}
		#endregion
		#region Color

		private Boolean ShouldSerializeColor ()
		{
			return PropertyShouldSerialize ("Color");
		}
		
		private void ResetColor ()
		{
			PropertyReset ("Color");
		}
		
		[
		Category("Solvonex"),
		Description(""),
		RefreshProperties(RefreshProperties.All)
		]
		public Color Color
		{
			get
			{
				return m_Color;
			}
			set
			{
				PropertyUpdateDefault ("Color", value);
				if (Color != value)
				{
					m_Color = value;					
					DoPropertyChange (this, "Color");
				}
			}
		}
		#endregion
		#region Helper Methods

		[Browsable(false)]
		[Description("")]
		public Int32 GetScaleOverlap (ScaleDisplay display)
		{
			// Draw makes Pointer shapes 2*Size wide and triangles Size wide, so the overlap is how
			// far that width plus Margin reaches beyond the major tick length; Size 10, Margin 0
			// and ticks 15 give 20 - 15 = 5 for Pointer and 0 for Triangle.
			if (Style == PointerStyleGauge.Pointer)
			{
				if ((2 * Size + Margin) > display.TickMajor.Length)
					return (2 * Size + Margin - display.TickMajor.Length);
				else
					return 0;
			}
			else if (Style == PointerStyleGauge.Triangle)
			{
				if ((Size + Margin) > display.TickMajor.Length)
					return (Size + Margin - display.TickMajor.Length);
				else
					return 0;
			}
			else if (Style == PointerStyleGauge.TLine)
				return 1;
			else if (Style == PointerStyleGauge.ColorBar)
				return 0;
            else if (Style == PointerStyleGauge.Tube)
				return 0;

            // Any style not matched above also reports no overlap.
            return 0;
		}

		private void Draw (PaintArgs p, ScaleDisplayLinear display)
		{
			// A hidden pointer paints nothing and skips p.Reset below.
			if (!Visible)
				return;

			Point[] points;
			float edge = display.EdgeRef;
			// pos is the value's pixel position along the scale, used as the y coordinate; edge is
			// the x reference from which the offsets run.
			float pos = display.ValueToPixels (Value.AsDouble);
			Single offset;
			Int32 length = display.TickMajor.Length;
			if (Style == Solvonex.Types.PointerStyleGauge.Pointer)
        	{
				if (display.Direction == SideDirection.Left)
				{
					// The 2*Size-wide box ends Margin pixels short of the tick tip; Size 10,
					// Margin 0 and tick 15 give an offset of -5, so the box starts 5 pixels before
					// edge. Size / 2f keeps half pixels, which centres the box on pos.
					offset = length - 2 * Size - Margin;
					p.DrawRectangle = new RectangleF (edge + offset, pos - Size / 2f, 2 * Size, Size);
					points = Shapes.GetPointerPoints (p, Solvonex.Types.Direction.East);
					p.Graphics.FillPolygon (p.Brush(Color), points);
				}
				else
				{
					offset = length - Margin - 1;
					p.DrawRectangle = new RectangleF (edge - offset, pos - Size / 2f, 2 * Size, Size);
					points = Shapes.GetPointerPoints (p, Solvonex.Types.Direction.DownLeft);
					p.Graphics.FillPolygon (p.Brush(Color), points);
				}
			}
			else if (Style == Solvonex.Types.PointerStyleGauge.Triangle)
			{
				if (display.Direction == SideDirection.Left)
				{
					// Same placement rule as the Pointer branch, but with a Size-by-Size square
					// instead of a 2*Size-wide box.
					offset = length - Size - Margin;
					p.DrawRectangle = new RectangleF (edge + offset, pos - Size / 2f, Size, Size);
					points = Shapes.GetTrianglePoints (p, Solvonex.Types.Direction.East);
					p.Graphics.FillPolygon (p.Brush(Color), points);
				}
				else
				{
					offset = length - Margin - 1;
					p.DrawRectangle = new RectangleF (edge - offset, pos - Size / 2f, Size, Size);
					points = Shapes.GetTrianglePoints (p, Solvonex.Types.Direction.DownLeft);
					p.Graphics.FillPolygon (p.Brush(Color), points);
				}
				p.Graphics.FillPolygon (p.Brush(Color), points);
			}
			else if (Style == Solvonex.Types.PointerStyleGauge.TLine)
			{
				if (display.Direction == SideDirection.Left)
				{
					// A 2-pixel line runs along the whole scale from PixelsMin to PixelsMax, and a
					// bar of tick length crosses it at pos, giving a T shape.
					p.Graphics.DrawLine (p.Pen(Color, 2), edge - Margin, display.PixelsMin, edge - Margin, display.PixelsMax);
					p.Graphics.DrawLine (p.Pen(Color, 2), edge - Margin, pos, edge - Margin + length, pos);
				}
				else
				{
					p.Graphics.DrawLine (p.Pen(Color, 2), edge + Margin + 1, display.PixelsMin, edge + Margin + 1, display.PixelsMax);
					p.Graphics.DrawLine (p.Pen(Color, 2), edge + Margin + 1, pos, edge + Margin - length + 1, pos);
				}
			}
			else if (Style == Solvonex.Types.PointerStyleGauge.ColorBar)
			{
				// The bar spans from the scale minimum to the value and is drawn by the display
				// itself.
				display.DrawColorBar (p, display.ScaleRange.Min, Value.AsDouble, Color);
			}
			else if (Style == Solvonex.Types.PointerStyleGauge.Tube)
			{
				// The tube fills from the scale minimum's pixel to pos; when start is smaller the
				// pair goes through Math2.Switch, so the rectangle starts at the smaller
				// coordinate and its height start - pos is not negative.
				Single start = display.ValueToPixels (display.ScaleRange.Min);
				if (start < pos)
					Math2.Switch (ref start, ref pos);

				if (display.Direction == SideDirection.Left)
				{
					p.DrawRectangle = new RectangleF(edge, pos, length, start - pos);
					p.DrawGradientCenter (this.Color, System.Windows.Forms.Orientation.Vertical);
				}
				else
				{
					p.DrawRectangle = new RectangleF(edge - length, pos, length, start - pos);
					p.DrawGradientCenter (this.Color, System.Windows.Forms.Orientation.Vertical);
				}
			}

            // Reached after every style branch once a visible pointer has been drawn.
            p.Reset();
		}
		#endregion

		/// <summary>
		/// Returns the same fixed text for every instance, whatever its style.
		/// </summary>
		public override string ToString()
		{
			return "Pointer";
		}

	}
}
