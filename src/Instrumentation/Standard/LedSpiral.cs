/*
 * Draws a ring of LED segments around an inner circle that light up with a double value, and
 * exposes that value, its angular scale range, segment styling and color sections as
 * designer-editable sub-objects. CreateObjects builds the sub-objects and forwards the value's
 * Changing and Changed events as this control's ValueBeforeChange and ValueChanged. SetDefaults
 * then sets a full-circle 0 to 100 scale with 3-pixel segments 15 wide. InnerRadius and
 * Segments.Width set the control's size through CalculateAutoSize and ManualSizeFixup. DoPaint
 * divides the ring's arc into as many segments as fit and lights those whose start value lies
 * below the current value.
 */
using System;
using System.Drawing;
using System.Drawing.Text;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.ComponentModel;
using Solvonex.Classes;
using Solvonex.Delegates;
using Solvonex.Types;

namespace Solvonex.Instrumentation.Standard
{
	/// <summary>
	/// Summary description for LedSpiral.
	/// </summary>
	[DescriptionAttribute("LedSpiral")]
	[DesignerAttribute(typeof(Solvonex.Design.LedSpiralDesigner))]
	[LicenseProvider(typeof(SolvonexLicenseProviderStd))]
	[DefaultProperty("Name")]
	[DefaultEvent("ValueChanged")]
	[DesignerCategory("code")]
	[EditorAttribute(typeof(Solvonex.Design.LedSpiralUITypeEditor), typeof(System.Drawing.Design.UITypeEditor))]
	[global::System.Drawing.ToolboxBitmap(typeof(ToolboxBitmaps.Access), "LedSpiral.bmp")]
	public class LedSpiral :  ControlBase
	{
		#region Variables
		private System.ComponentModel.License m_License;
		private ColorSectionCollection m_ColorSections;
		private ValueDouble m_Value;
        private ScaleRangeAngular m_ScaleRange;
        private SegmentsLedSpiral m_Segments;
		private Int32 m_InnerRadius;
		#endregion

		/// <summary>
		/// LedSpiral Constructor
		/// </summary>
		public LedSpiral() : base()
		{
			// Validate License
            m_License = System.ComponentModel.LicenseManager.Validate(typeof(LedSpiral), this);

			// Finish Object Creation
			DoCreate();
		}

		/// <summary>
		/// LedSpiral Destructor
		/// </summary>
		~LedSpiral()
		{
			Dispose(false);
		}

		#region Destructor

		/// <summary>
		/// Release Resources
		/// </summary>
		/// <param name="disposing"></param>
		protected override void Dispose(bool disposing)
		{
			// Clean up
			if (m_License != null)
			{
				m_License.Dispose();
				// Nulling the field makes a repeated Dispose, such as the finalizer's, skip the
				// license.
				m_License = null;
			}

			base.Dispose(disposing);
		}
		#endregion

			/// <summary>
			/// Actually Create Objects
			/// </summary>
			protected override void CreateObjects()
			{
				// The collection is created with this control passed to it.
				m_ColorSections = new ColorSectionCollection(this);

				//Create all sub-objects
				m_Value = new ValueDouble();
				// The getter returns m_Value, so each field must be assigned before its
				// AddSubClass call.
				AddSubClass(this.Value);
                m_ScaleRange = new ScaleRangeAngular();
                AddSubClass(this.ScaleRange);
                m_Segments = new SegmentsLedSpiral();
                AddSubClass(this.Segments);

				// Attach evnets
				this.Value.Changing += new ValueDoubleEventHandler(this.OnValueBeforeChange);
				this.Value.Changed += new ValueDoubleEventHandler(this.OnValueChanged);
			}

			/// <summary>
			/// Add Object Defaults
			/// </summary>
			protected override void SetComponentDefaults()
			{
				ColorSections.Reset();
			}

			/// <summary>
			/// Set Property Defaults
			/// </summary>
			protected override void SetDefaults()
			{
				// The base defaults are applied first, so the values below take precedence over
				// any it sets.
				base.SetDefaults();

                // With these defaults the auto size is 2 × (30 + 15 + 1) = 92 pixels square, and
                // DoPaint fits 31 segments around the full circle.
                InnerRadius = 30;
                ScaleRange.AngleMin = 180;
                // A span of 360 selects the full-circle branch in DoPaint, where the last gap
                // wraps round to the first segment.
                ScaleRange.AngleSpan = 360;
				ScaleRange.Min = 0;
				ScaleRange.Span = 100;
				ScaleRange.Reverse = false;
                Segments.Color = Color.Lime;
                Segments.Separation = 3;
                Segments.Thickness = 3;
                Segments.Width = 15;
                Segments.ShowOffSegments = true;
                Segments.Style = SegmentsLedStyle.Circular;
			}

		#region Properties

			protected override Size DefaultSize 
			{
				get{return new Size(78, 78);}
			}

			protected override Size CalculateAutoSize(Int32 innerWidth, Int32 innerHeight)
			{
                // The size is the outer diameter: inner radius plus segment width plus one pixel,
                // doubled, and always square. For example, InnerRadius 30 and Width 15 give 92 ×
                // 92; the inner sizes passed in are not used.
                return new Size(2 * (InnerRadius + Segments.Width + 1), 2 * (InnerRadius + Segments.Width + 1));
			}

			protected override void ManualSizeFixup(Int32 innerWidth, Int32 innerHeight)
			{
                // Does the inverse of CalculateAutoSize on the smaller side, with integer
                // division: 100 × 80 with Width 15 gives 80 / 2 − 15 − 1 = 24. A side below 2 ×
                // (Width + 1) gives a negative radius, and DoPaint then draws nothing because its
                // segment count falls below two.
                if (innerWidth < innerHeight)
                {
                    InnerRadius = innerWidth / 2 - Segments.Width - 1;
                }
                else
                {
                    InnerRadius = innerHeight / 2 - Segments.Width - 1;
                }
			}

			/// <summary>
			/// Object Property Changed
			/// </summary>
			/// <param name="sender"></param>
			/// <param name="propertyName"></param>
			protected override void PropertyChangedHook(object sender, string propertyName)
			{
				// An InnerRadius change on this control or a Width change on Segments both alter
				// the outer diameter, so either one re-runs auto-sizing before the base hook sees
				// the change.
				if(sender == this)
				{
					if(propertyName == "InnerRadius")
						DoAutoSize();
				}

                if (sender == Segments)
                {
                    if (propertyName == "Width")
                    {
                        DoAutoSize();
                    }
                }

				base.PropertyChangedHook(sender, propertyName);
			}

		#endregion

		#region Events

		/// <summary>
		/// Value Changed Event
		/// </summary>
		private ValueDoubleEventHandler m_ValueChanged = null;
		[CategoryAttribute("Solvonex")]
		public event ValueDoubleEventHandler ValueChanged
		{
			// Subscribers are kept in a private delegate so that OnValueChanged can raise it with
			// this control as sender.
			add{m_ValueChanged = (ValueDoubleEventHandler)System.Delegate.Combine(m_ValueChanged, value);}
			remove{m_ValueChanged = (ValueDoubleEventHandler)System.Delegate.Remove(m_ValueChanged, value);}
		}

        /// <summary>
        /// Value Before Change Event
        /// </summary>
        private ValueDoubleEventHandler m_ValueBeforeChange = null;
        [CategoryAttribute("Solvonex")]
        public event ValueDoubleEventHandler ValueBeforeChange
        {
            // Works the same way as ValueChanged, fed from the ValueDouble's Changing event.
            add { m_ValueBeforeChange = (ValueDoubleEventHandler)System.Delegate.Combine(m_ValueBeforeChange, value); }
            remove { m_ValueBeforeChange = (ValueDoubleEventHandler)System.Delegate.Remove(m_ValueBeforeChange, value); }
        }
		#endregion

		#region Collections
		/// <summary>
		/// The collection is always serialized, even when its contents match what Reset produces.
		/// </summary>
		private bool ShouldSerializeColorSections() {return true;}
		private void ResetColorSections() {ColorSections.Reset();}

		/// <summary>
		/// ColorSections
		/// </summary>
		[CategoryAttribute("Solvonex")]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		[DescriptionAttribute("")]
		public ColorSectionCollection ColorSections {get {return m_ColorSections;}}
		#endregion

		#region Sub Objects

		private bool ShouldSerializeValue() {return Value.ShouldSerialize();}
		private void ResetValue() {Value.ResetToDefault();}

		/// <summary>
		/// Value
		/// </summary>
		[CategoryAttribute("Solvonex")]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		[DescriptionAttribute("")]
		public ValueDouble Value
		{
			get{return m_Value;}
			// Only the number is copied into the existing ValueDouble, so the instance and the
			// handlers attached in CreateObjects stay in place.
			set{m_Value.AsDouble = value.AsDouble;}
		}

		private bool ShouldSerializeScaleRange() {return ScaleRange.ShouldSerialize();}
		private void ResetScaleRange() {ScaleRange.ResetToDefault();}

		/// <summary>
		/// Scale Range
		/// </summary>
		[CategoryAttribute("Solvonex")]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		[DescriptionAttribute("")]
        public ScaleRangeAngular ScaleRange
		{
			get{return m_ScaleRange;}
		}

        private bool ShouldSerializeSegments() { return Segments.ShouldSerialize(); }
        private void ResetSegments() { Segments.ResetToDefault(); }

        /// <summary>
        /// Segments
        /// </summary>
        [CategoryAttribute("Solvonex")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        [DescriptionAttribute("")]
        public SegmentsLedSpiral Segments
        {
            get { return m_Segments; }
        }

		#endregion

		#region Properties
		private bool ShouldSerializeInnerRadius() {return PropertyShouldSerialize("InnerRadius");}
		private void ResetInnerRadius() {PropertyReset("InnerRadius");}

		/// <summary>
		/// InnerRadius
		/// </summary>
		[CategoryAttribute("Solvonex")]
		[RefreshProperties(RefreshProperties.Repaint)]
		[DescriptionAttribute("")]
		public Int32 InnerRadius
		{
			get{return m_InnerRadius;}
			set 
			{
                // Default tracking runs on every assignment, before the equality check; an
                // unchanged value then skips resizing and the change notification.
                PropertyUpdateDefault("InnerRadius", value);
				if(InnerRadius != value)
				{
					m_InnerRadius = value;
					DoAutoSize();
					DoPropertyChange(this, "InnerRadius");
				}
			}
		}

		#endregion

		#region Event Calls
		/// <summary>
		/// Handle Changed Event From Value Class
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void OnValueChanged(object sender, ValueDoubleEventArgs e)
		{
			// Re-raised with this control as sender instead of the ValueDouble, passing the same
			// event args on.
			if(m_ValueChanged != null) {m_ValueChanged(this, e);}
		}

        private void OnValueBeforeChange(object sender, ValueDoubleEventArgs e)
        {
            if (m_ValueBeforeChange != null) { m_ValueBeforeChange(this, e); }
        }
		#endregion

		/// <summary>
		/// Paint Hook
		/// </summary>
		/// <param name="p"></param>
		protected override void DoPaint(PaintArgs p)
		{
			p.Graphics.SmoothingMode = SmoothingMode.AntiAlias;
			// Thickness plus Separation is the arc taken by one segment and its gap, and it is
			// used as a divisor below; a sum under 1 would divide by zero or by a negative, so
			// nothing is drawn.
			if (Segments.Thickness + Segments.Separation < 1)
				return;
			p.Color = Segments.Color;

			//Calculate Maximum Posible Number of Segmnets around InnerCenter
            double totalArc = ((double)InnerRadius) * 2 * Math.PI * ScaleRange.AngleSpan / 360;
		    Int32 segmentCount;
            // On a full circle each segment takes a thickness and a gap, with the last gap closing
            // onto the first segment: radius 30 gives 188.5 / 6, so 31 segments. On a partial arc,
            // n segments need only n − 1 gaps, so one separation is added first: 180 degrees at
            // radius 30 gives (94.2 + 3) / 6, so 16.
            if (ScaleRange.AngleSpan == 360)
            {
                segmentCount = (Int32)(totalArc / (Segments.Thickness + Segments.Separation));
            }
            else
            {
                segmentCount = (Int32)((totalArc + Segments.Separation) / (Segments.Thickness + Segments.Separation));
            }
			// Fewer than two segments draws nothing, which includes the zero or negative counts
			// that come from a non-positive radius.
			if (segmentCount < 2)
				return;

			double angleBegin, angleEnd, segmentSpan, valueOn;
			bool on;

            Int32 usedArc;
            if (ScaleRange.AngleSpan == 360)
            {
                // usedArc is the arc the whole segments actually occupy: 31 × 6 = 186 in the
                // full-circle example, and 16 × 6 − 3 = 93 in the half-circle one.
                usedArc = segmentCount * (Segments.Thickness + Segments.Separation);
            }
            else
            {
                usedArc = segmentCount * (Segments.Thickness + Segments.Separation) - Segments.Separation;
            }
			// Arc length is converted to value units at Span / usedArc per pixel, so the segments
			// are scaled to cover the whole Span. segmentSpan is one segment's thickness in those
			// units, and segmentStep is a thickness plus a gap.
			segmentSpan = ScaleRange.Span / usedArc * Segments.Thickness;
		    double segmentStep = ScaleRange.Span / usedArc * (Segments.Thickness + Segments.Separation);
            for (Int32 count = 0; count < segmentCount; count++)
			{
				// Each segment is placed by its start value: Min, then Min plus one step, and so
				// on.
				valueOn = ScaleRange.Min + count * segmentStep;
			

				// update led color
				p.Color = this.ColorSections.GetColor(valueOn, Segments.Color);

                // A segment is lit only when its start value is strictly below the current value,
                // so a value equal to Min lights none.
                on = valueOn < this.Value.AsDouble;
                // The start and end values are turned into angles by ScaleRange.ValueToAngle,
                // which works from AngleMin, AngleSpan and Reverse.
                angleBegin = ScaleRange.ValueToAngle(valueOn);
				angleEnd = ScaleRange.ValueToAngle(valueOn + segmentSpan);

				p.ResetRectangle();
                Segments.Draw(p, on, (Single)angleBegin, (Single)angleEnd, InnerRadius);
			}
		}
	}
}
