/*
 * Segmented bar graph control that splits the bar into equal segments along the scale. Each
 * segment is colored from ColorSections by its scale value and is lit while that value is below
 * the current ValueDouble. Value, ScaleRange, Segments and Outline are registered sub-objects,
 * while ScaleDraw is a private helper that positions each segment rectangle during painting. Any
 * change to Segments triggers a re-size, and manual resizing rewrites the segment count and width
 * from the inner area. Value changes are forwarded as the control's own events, and a license is
 * held from construction until dispose.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Drawing;
using System.Drawing.Design;
using System.Security.Permissions;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using Solvonex.Classes;
using Solvonex.Types;
using Solvonex.Design;
using Solvonex.Delegates;
using Solvonex;

namespace Solvonex.Instrumentation.Standard
	{
	/// <summary>
	/// Bar graph with individual segments
	/// </summary>
	[Description("LedBar"),
	DefaultProperty("Name"),
	DesignerCategory("code"),
	LicenseProvider(typeof(SolvonexLicenseProviderStd)),
	DefaultEvent("ValueChanged"),
	Designer(typeof(Solvonex.Design.LedBarDesigner)),
	Editor(typeof(LedBarUITypeEditor), typeof(UITypeEditor)),
	ToolboxBitmap(typeof(ToolboxBitmaps.Access), "LedBar.bmp")
	]
    public class LedBar : ControlBase
		{
		#region variables
		/// <summary>
		/// Released and set to null in Dispose, on both the finalizer and the explicit path.
		/// </summary>
		License									m_License										= null;
		ColorSectionCollection 					m_ColorSections        							= null;
		ValueDouble								m_Value											= null;
		ScaleRangeLinear  						m_ScaleRange									= null;
		ScaleDrawSegments						m_ScaleDraw				    					= null;
		SegmentsLedBar							m_Segments										= null;
		Outline									m_Outline										= null;

		#endregion variables
		#region constructors and destructors 
		/// <summary>
		/// Init this bar,
		/// </summary>
		public LedBar()
			{
            m_License = LicenseManager.Validate(typeof(LedBar), this);
			DoCreate();
			}
        ~LedBar()
            {
            Dispose(false);
            }
        /// <summary>
        /// Dispose of led bar and its license
        /// </summary>
        /// <param name="disposing">if true, managed objects should be disposed at this time</param>
        protected override void Dispose(bool disposing)
            {
            if (m_License != null)
                {
                m_License.Dispose();
                m_License = null;
                }

            base.Dispose(disposing);
            }
		protected override void CreateObjects()
			{
			// ColorSections and ScaleDraw are not registered with AddSubClass, unlike the four
			// sub-objects below. ColorSections receives the control itself instead.
			m_ColorSections				= new ColorSectionCollection(this);
			m_ScaleDraw					= new ScaleDrawSegments();
			m_Value						= new ValueDouble();
			AddSubClass(Value);

			m_ScaleRange				= new ScaleRangeLinear();
			AddSubClass(ScaleRange);

			m_Segments					= new SegmentsLedBar();
			AddSubClass(Segments);

			m_Outline					= new Outline();
			AddSubClass(Outline);

            Value.Changing += new ValueDoubleEventHandler(OnValueBeforeChange);
            Value.Changed += new ValueDoubleEventHandler(OnValueChanged);
			}
		protected override void SetComponentDefaults()
			{
			ColorSections.Reset();
			}

		/// <summary>
		/// Set defaults
		/// </summary>
		protected override void SetDefaults()
			{
            base.SetDefaults();
			
			Outline.Thickness				= 2;
			Outline.Color					= Color.Black;

			// Keeps the bar out of the keyboard tab order by default.
			TabStop							= false;

			Segments.Color					= Color.Lime;
			Segments.Separation				= 1;
			Segments.Thickness				= 1;
			Segments.Width					= 12;
			Segments.CountDesired			= 100;
			Segments.ShowOffSegments		= true;
			Segments.Style					= SegmentsLedStyle.Rectangle;

			ScaleRange.Span					= 100;
			ScaleRange.Min					= 0;
			ScaleRange.Reverse				= false;
			}

		/// <summary>
		/// Do size
		/// </summary>
		protected override Size DefaultSize
			{
			get { return new Size(16, 203);	}
			}
		/// <summary>
		/// Follows Outline.Thickness, which is 2 by default.
		/// </summary>
		protected override int SpecialOffset
			{
			get { return Outline.Thickness; }
			}

		/// <summary>
		/// Auto size comes entirely from the segment geometry; the inner width and height passed in
		/// are ignored.
		/// </summary>
		protected override Size CalculateAutoSize(int innerWidth, int innerHeight)
			{
			return ((ISegmentsLedBar)Segments).RequiredSize;
			}
		protected override void ManualSizeFixup(int innerWidth, int innerHeight)
			{						
			// n segments need n*Thickness + (n-1)*Separation pixels, so the count is the largest n
			// with n*(Thickness+Separation) <= innerHeight + Separation. Example: innerHeight 199,
			// Thickness 1 and Separation 1 give (199+1)/2 = 100 segments. Integer division drops
			// any leftover pixels.
			Segments.CountDesired = ((innerHeight + Segments.Separation) / (Segments.Thickness + Segments.Separation)) ;
			Segments.Width = innerWidth;
			}
		protected override void PropertyChangedHook(object sender, string propertyName)
			{			
			// Any change to a Segments property re-runs auto sizing before the base hook runs, so
			// the control's size follows the new segment layout.
			if (sender == Segments)
				{				
				DoAutoSize();
				}
			base.PropertyChangedHook (sender, propertyName);
			}
		#endregion constructors and destructors

		#region event declarations
        /// <summary>
        /// Declare event delegate
        /// </summary>
        [Category("Solvonex")]
        public event ValueDoubleEventHandler ValueChanged;
        /// <summary>
        /// Declare event delegate
        /// </summary>
        [Category("Solvonex")]
        public event ValueDoubleEventHandler ValueBeforeChange;
		#endregion

		#region properties		
        bool ShouldSerializeColorSections()
            {
            // Always true, so the designer writes the collection out even when it holds only its
            // defaults.
            return true;
            }
        void ResetColorSections()
            {
            ColorSections.Reset();
            }
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content), Category("Solvonex"), Description("")]
		public ColorSectionCollection ColorSections
			{
			get { return m_ColorSections; }
			}	
        bool ShouldSerializeValue()
            {
            return ((ISubClassBase)Value).ShouldSerialize();
            }
        void ResetValue()
            {
            ((ISubClassBase)Value).ResetToDefault();
            }
        [Category("Solvonex"), DesignerSerializationVisibility(DesignerSerializationVisibility.Content), Description("")]
        public ValueDouble Value
            {
            get { return m_Value; }

            set
                {
                // Copies the number into the existing ValueDouble, which keeps the handlers
                // attached in CreateObjects.
                m_Value.AsDouble = value.AsDouble;
                }
            }
        bool ShouldSerializeScaleRange()
            {
            return ((ISubClassBase)ScaleRange).ShouldSerialize();
            }
        void ResetScaleRange()
            {
            ((ISubClassBase)ScaleRange).ResetToDefault();
            }
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content), Category("Solvonex"), Description("")]
		public ScaleRangeLinear ScaleRange
			{
			get { return m_ScaleRange; }
			}	
		private ScaleDrawSegments ScaleDraw
			{
			get { return m_ScaleDraw; }
			}
        bool ShouldSerializeSegments()
            {
            return ((ISubClassBase)Segments).ShouldSerialize();
            }
        void ResetSegments()
            {
            ((ISubClassBase)Segments).ResetToDefault();
            }
        [Category("Solvonex"), Description(""), DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public SegmentsLedBar Segments
			{
			get { return m_Segments; }
			}
        bool ShouldSerializeOutline()
            {
            return ((ISubClassBase)Outline).ShouldSerialize();
            }
        void ResetOutline()
            {
            ((ISubClassBase)Outline).ResetToDefault();
            }
		
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content), Category("Solvonex"), Description("Outline properties")]
		public Outline Outline
			{
			get { return m_Outline; }
			}		
		#endregion

		#region events handling functions
		private void OnValueChanged(object sender, ValueDoubleEventArgs e)
			{
			if (ValueChanged != null)
				{
				ValueChanged(this, e);
				}
			}
		private void OnValueBeforeChange(object sender, ValueDoubleEventArgs e)
			{
			if (ValueBeforeChange != null)
				{
				ValueBeforeChange(this, e);
				}
			}
		#endregion

		#region drawing functions

        protected override void DoPaint(PaintArgs p)
            {
            // Computed from the pixel span being drawn, not from Segments.CountDesired.
            int   visibleSelements;
            float offset;
            ///do outline
            ((IOutline)Outline).Draw(p);

            ///store bounds
            p.Reset();

            ///setup draw, set rectangle
            ScaleDraw.Rectangle = p.DrawRectangleInt;

            ///calc proper draw rectangle
            visibleSelements = (ScaleDraw.SpanPixels + Segments.Separation) / (Segments.Thickness + Segments.Separation) ;
            // The count uses the same fit formula as ManualSizeFixup, applied to SpanPixels. The
            // offset spreads the pixels left after the last whole segment evenly over both ends.
            // Example: SpanPixels 205, Thickness 3 and Separation 1 give 206/4 = 51 segments
            // covering 51*4-1 = 203 pixels. The offset is then (205-204+1)/2 = 1 pixel at each
            // end, and fractional offsets are truncated by the int cast.
            offset           = (ScaleDraw.SpanPixels - (visibleSelements * (Segments.Thickness + Segments.Separation)) + Segments.Separation) / (float)2;

            // Trims the offset from the span ends before the first segment rectangle is set up.
            // The same Reverse flag then drives both the start rectangle and every shift, so the
            // segments advance from the chosen end.
            ScaleDraw.OffsetEnds((int)offset);

            ///set start rect
            ScaleDraw.SetStartRectangle(p, Segments.Width, Segments.Thickness, ScaleRange.Reverse);

			///for all segments
			for (int i = 0; i < visibleSelements; i++)
				{
                // The fraction i/visibleSelements runs from 0 up to (n-1)/n, so each segment takes
                // the scale value at its starting position. For example, with 100 segments,
                // segment 42 uses the fraction 0.42.
                double value = ScaleRange.PercentToValue((double)i / visibleSelements);
                // The segment color comes from ColorSections for this value, with Segments.Color
                // given as the second argument.
                p.Color = ColorSections.GetColor(value, Segments.Color);

                // The comparison is strict: a segment whose start value equals Value stays unlit.
                bool lit = (value < Value.AsDouble);

                ///do segment
				((ISegmentsLedBar)Segments).Draw(p, lit);

				///shift to next one
				ScaleDraw.ShiftRectangle(p, Segments.Thickness + Segments.Separation, ScaleRange.Reverse);
				}
			}
		#endregion
		}
	}
