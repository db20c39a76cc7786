/*
 * Draws a linear gauge made of a scale range, a scale display linked to that range, a pointer
 * collection and color sections. CreateObjects builds these parts, and SetDefaults gives the scale
 * its default ticks, text and layout. When pointers are added or removed, their value events are
 * hooked or unhooked, and the gauge re-raises them as its own ValueBeforeChange and ValueChanged.
 * Value reads and writes the first pointer. Changes to the scale parts, the pointers or the Font
 * trigger auto-sizing. CalculateAutoSize works out the width by generating the scale. DoPaint
 * places the scale edge, draws color bars, then most pointers, then the scale, and last any TLine
 * pointers.
 */
using System;
using System.Runtime.CompilerServices;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using Solvonex.Classes;
using Solvonex.Types;

namespace Solvonex.Instrumentation.Standard
{
	[ToolboxBitmap(typeof(ToolboxBitmaps.Access), "GaugeLinear.bmp")]
	[DescriptionAttribute("GaugeLinear")]
	[Designer(typeof(Solvonex.Design.GaugeLinearDesigner))]
	[DefaultProperty("Name")]
	[DefaultEvent("ValueChanged")]
	[LicenseProvider(typeof(SolvonexLicenseProviderStd))]
	[DesignerCategory("code")]
	[Editor(typeof(Solvonex.Design.GaugeLinearUITypeEditor), typeof(System.Drawing.Design.UITypeEditor))]
	public class GaugeLinear : ControlBase
    {
        #region Private Variables

        /// <summary>
        /// This license is obtained in the constructor and released in Dispose.
        /// </summary>
        private System.ComponentModel.License m_License = null;

        private ScaleRangeLinear m_ScaleRange;
        private IScaleRangeLinear I_Range;

        private ScaleDisplayLinear m_ScaleDisplay;
        private IScaleDisplayLinear I_Display;

        private PointerGaugeLinearCollection m_Pointers;
        private ColorSectionCollection m_ColorSections;

        #endregion

        #region Constructors / Destructor

		public GaugeLinear()
		{
            // Validation runs before any parts are created. LicenseManager.Validate throws a
            // LicenseException when no valid license is granted, so DoCreate is never reached in
            // that case.
            m_License = LicenseManager.Validate(typeof(GaugeLinear), this);
            DoCreate();
		}

        /// <summary>
        /// The finalizer passes false, but Dispose still releases the license, because the license
        /// release does not check disposing.
        /// </summary>
        ~GaugeLinear()
        {
            Dispose(false);
        }

        protected override void Dispose(bool disposing)
        {
            if(m_License != null)
            {
                m_License.Dispose();
                // Clearing the field makes a second Dispose call skip the release.
                m_License = null;
            }

            base.Dispose(disposing);
        }

        #endregion

        #region Create / SetDefault / Size

        /// <summary>
        /// The range is created before the display so the display can be linked to it. The pointer
        /// handlers are attached after the collection exists.
        /// </summary>
        protected override void CreateObjects()
        {
            m_Pointers = new PointerGaugeLinearCollection(this);
            m_ColorSections = new ColorSectionCollection(this);

            m_ScaleRange = new ScaleRangeLinear();
            AddSubClass(ScaleRange);
            I_Range = ScaleRange;

            m_ScaleDisplay = new ScaleDisplayLinear();
            AddSubClass(ScaleDisplay);
            I_Display = ScaleDisplay;
            // The display reads its value range from m_ScaleRange, so changes to ScaleRange affect
            // scale generation.
            I_Display.Range = m_ScaleRange;

            // Every pointer added later gets its Value events forwarded, and every pointer removed
            // gets them detached.
            m_Pointers.ObjectAdded += new Delegates.AddRemoveObjectEventHandler(m_Pointers_ObjectAdded);
            m_Pointers.ObjectRemoved += new Delegates.AddRemoveObjectEventHandler(m_Pointers_ObjectRemoved);
        }

        protected override void SetComponentDefaults()
        {
            // Both collections return to their default contents when component defaults are
            // applied.
            ColorSections.Reset();
            Pointers.Reset();
        }

        protected override void SetDefaults()
        {
            // The base defaults are applied first, and the scale-specific values below then
            // override them.
            base.SetDefaults();

            ScaleRange.Span = 100;
            ScaleRange.Min = 0;
            ScaleRange.Reverse = false;

            ScaleDisplay.GeneratorAuto.DesiredIncrement = 0;
            ScaleDisplay.GeneratorAuto.MinTextSpacing = 1;
            ScaleDisplay.GeneratorAuto.MinorCount = 4;
            ScaleDisplay.GeneratorAuto.MidIncluded = false;
            ScaleDisplay.GeneratorFixed.MinorCount = 4;
            ScaleDisplay.GeneratorFixed.MidIncluded = false;
            ScaleDisplay.GeneratorFixed.MajorCount = 6;
            ScaleDisplay.AntiAliasEnabled = false;
            ScaleDisplay.GeneratorStyle = ScaleGeneratorStyle.Auto;
            ScaleDisplay.Direction = SideDirection.Alpha;
            ScaleDisplay.Margin = 0;
            ScaleDisplay.StartRefValue = 0;
            ScaleDisplay.StartRefEnabled = false;
            ScaleDisplay.TextRotation = TextRotation.Zero;
            ScaleDisplay.TextAlignment = System.Drawing.StringAlignment.Near;
            ScaleDisplay.TextWidthMinValue = 0;
            ScaleDisplay.TextWidthMinAuto = false;
            ScaleDisplay.LineInnerVisible = false;
            ScaleDisplay.LineOuterVisible = true;
            ScaleDisplay.Visible = true;

            ScaleDisplay.TextFormatting.Precision = 1;
            ScaleDisplay.TextFormatting.PrecisionStyle = PrecisionStyle.Fixed;
            ScaleDisplay.TextFormatting.UnitsText = "";
            ScaleDisplay.TextFormatting.Style = TextFormatDoubleStyle.Numeric;
            ScaleDisplay.TextFormatting.DateTimeFormat = "hh:mm:ss";

            ScaleDisplay.TickMinor.Alignment = AlignmentStyle.Outer;
            ScaleDisplay.TickMinor.Length = 3;
            ScaleDisplay.TickMinor.Color = System.Drawing.Color.Black;
            ScaleDisplay.TickMinor.Thickness = 1;

            ScaleDisplay.TickMid.Length = 5;
            ScaleDisplay.TickMid.Font = null;
            ScaleDisplay.TickMid.ForeColor = System.Drawing.Color.Empty;
            ScaleDisplay.TickMid.TextVisible = true;
            ScaleDisplay.TickMid.TextMargin = 2;
            ScaleDisplay.TickMid.Alignment = AlignmentStyle.Outer;
            ScaleDisplay.TickMid.Color = System.Drawing.Color.Black;
            ScaleDisplay.TickMid.Thickness = 1;

            ScaleDisplay.TickMajor.Length = 10;
            ScaleDisplay.TickMajor.Font = null;
            ScaleDisplay.TickMajor.ForeColor = System.Drawing.Color.Empty;
            ScaleDisplay.TickMajor.TextVisible = true;
            ScaleDisplay.TickMajor.TextMargin = 2;
            ScaleDisplay.TickMajor.Color = System.Drawing.Color.Black;
            ScaleDisplay.TickMajor.Thickness = 1;
        }        

        protected override System.Drawing.Size DefaultSize
        {
            get
            {
                // The default size is 54 wide and 200 tall, a narrow vertical strip.
                return new Size(54, 200);
            }
        }

        /// <summary>
        /// Only the width is computed; the returned height is 0. During loading, Size.Empty is
        /// returned and no Graphics is created.
        /// </summary>
        protected override System.Drawing.Size CalculateAutoSize(int innerWidth, int innerHeight)
        {
            if(Loading)
            {
                return Size.Empty;
            }

            Graphics g = CreateGraphics();

            //deterine maximum size of display

            PaintArgs p = new PaintArgs(g, InnerRectangle2, Color.Empty);

            // Generating the scale with a real Graphics fills in MaxWidth, which depends on the
            // fonts and text being measured.
            I_Display.Generate(p);

			g.Dispose();

            // The scale width plus the largest pointer overlap gives the width. For example, a
            // MaxWidth of 40.6 with an overlap of 8 gives 48.6, which the int cast truncates to
            // 48.
            float mw = I_Display.MaxWidth + Pointers.GetMaxScaleOverlap(ScaleDisplay);

            return new Size((int)(mw), 0);
        }

        protected override void ManualSizeFixup(int innerWidth, int innerHeight)
        {
            base.ManualSizeFixup(innerWidth, innerHeight);
        }

        /// <summary>
        /// Any change to the scale display, its generators, ticks or text formatting, the range,
        /// any pointer, the pointer collection, or the control's Font recomputes the auto size.
        /// Every change, including these, is then passed to the base.
        /// </summary>
        protected override void PropertyChangedHook(object sender, string propertyName)
        {
            if (sender == ScaleDisplay)
            {
                DoAutoSize();
            }

            if (sender == ScaleDisplay.GeneratorAuto)
            {
                DoAutoSize();
            }

            if (sender == ScaleDisplay.GeneratorFixed)
            {
                DoAutoSize();
            }

            if (sender == ScaleDisplay.TickMid)
            {
                DoAutoSize();
            }

            if (sender == ScaleDisplay.TickMajor)
            {
                DoAutoSize();
            }

            if (sender == ScaleDisplay.TickMinor)
            {
                DoAutoSize();
            }

            if (sender == ScaleDisplay.TextFormatting)
            {
                DoAutoSize();
            }

            if (sender == ScaleRange)
            {
                DoAutoSize();
            }

            // A type test is used here, so a change on any pointer counts, whatever the property.
            if (sender is Classes.PointerGaugeLinear)
            {
                DoAutoSize();
            }
                       
            if (sender == this)
            {
                // For changes on the control itself, only Font affects the scale text size.
                if(propertyName == "Font")
                {
                    DoAutoSize();
                }
            }

            if (sender == Pointers)
            {
                DoAutoSize();
            }

            base.PropertyChangedHook(sender, propertyName);
        }
        
        #endregion

        #region Public Events

        [Category("Solvonex")]
        public event Solvonex.Delegates.ValueDoubleEventHandler ValueChanged;

        [Category("Solvonex")]
        public event Solvonex.Delegates.ValueDoubleEventHandler ValueBeforeChange;

		#endregion

		#region Public Properties
		
		private bool ShouldSerializeValue()
		{
			// With no pointers, Value is null, so nothing is serialized.
			return Value != null && Value.ShouldSerialize();
		}
		
		private void ResetValue()
		{
			if (Value != null)
				Value.ResetToDefault();
		}
		
		[Category("Solvonex")]
		[Description("")]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public ValueDouble Value
		{
			get
			{
				// Value proxies the first pointer's value. It returns null when there are no
				// pointers, and a set is silently ignored in that case.
				if(Pointers.Count > 0)
					return Pointers[0].Value;
				else
					return null;
			}
			
			set
			{
				if(Pointers.Count > 0)
					Pointers[0].Value = value;
			}
		}

        private bool ShouldSerializePointers()
        {
            // An empty pointer collection is left out of the designer output.
            return Pointers.Count != 0;
        }

        private void ResetPointers()
        {
            Pointers.Reset();
        }

        [Category("Solvonex")]
        [Description("")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public PointerGaugeLinearCollection Pointers
        {
            get
            {
                return m_Pointers;
            }
        }

        private bool ShouldSerializeColorSections()
        {
            // Color sections are always written, even when they match the defaults.
            return true;
        }

        private void ResetColorSections()
        {
            ColorSections.Reset();
        }



        [Category("Solvonex")]
        [Description("")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public ColorSectionCollection ColorSections
        {
            get
            {
                return m_ColorSections;
            }
        }

        private bool ShouldSerializeScaleRange()
        {
            return ScaleRange.ShouldSerialize();
        }

        private void ResetScaleRange()
        {
            ScaleRange.ResetToDefault();
        }

        [Category("Solvonex")]
        [Description("")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public ScaleRangeLinear ScaleRange
        {
            get
            {
                return m_ScaleRange;
            }
        }

        private bool ShouldSerializeScaleDisplay()
        {
            return ScaleDisplay.ShouldSerialize();
        }

        private void ResetScaleDisplay()
        {
            ScaleDisplay.ResetToDefault();
        }

        [Category("Solvonex")]
        [Description("")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public ScaleDisplayLinear ScaleDisplay
        {
            get
            {
                return m_ScaleDisplay;
            }
        }

        #endregion

        #region Private Methods                
        
        /// <summary>
        /// The added pointer's Changing event is routed to ValueBeforeChange and its Changed event
        /// to ValueChanged.
        /// </summary>
        private void m_Pointers_ObjectAdded(object sender, Classes.ObjectEventArgs e)
        {
            (e.Object as Classes.PointerGaugeLinear).Value.Changing += new Solvonex.Delegates.ValueDoubleEventHandler(OnValueBeforeChange);
            (e.Object as Classes.PointerGaugeLinear).Value.Changed += new Solvonex.Delegates.ValueDoubleEventHandler(OnValueChanged);
        }
        
        private void m_Pointers_ObjectRemoved(object sender, Classes.ObjectEventArgs e)
        {
            (e.Object as Classes.PointerGaugeLinear).Value.Changing -= new Solvonex.Delegates.ValueDoubleEventHandler(OnValueBeforeChange);
            (e.Object as Classes.PointerGaugeLinear).Value.Changed -= new Solvonex.Delegates.ValueDoubleEventHandler(OnValueChanged);
        }
        
        private void OnValueChanged(object sender, ValueDoubleEventArgs e)
        {
            if (ValueChanged != null)
            {
                // The gauge is passed as the sender instead of the pointer's value, and the event
                // arguments go through unchanged.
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

		protected override void DoPaint(PaintArgs p)
		{
			p.Graphics.SmoothingMode = SmoothingMode.AntiAlias;

            // os is the space that pointers need beyond the scale. The scale edge is inset by this
            // amount.
            int os = Pointers.GetMaxScaleOverlap(ScaleDisplay);

            // With Alpha direction, the edge sits os from the left. Otherwise it sits os in from
            // the right: for p.Right of 54 and an os of 6, the edge is at 48.
            if (ScaleDisplay.Direction == SideDirection.Alpha)
            {
                I_Display.EdgeRef = os;
            }
            else
            {
                I_Display.EdgeRef = p.Right - os;
            }

            // The scale's clip range and pixel extent both span the full height of the paint area.
            I_Display.ClipTop = p.Top;
            I_Display.ClipBottom = p.Bottom;
            I_Display.PixelsTop = p.Top;
            I_Display.PixelsBottom = p.Bottom;

            // The scale is generated with the new edge and extents before any color bar or pointer
            // drawing that uses ScaleDisplay.
            I_Display.Generate(p);

            //draw the colors first
            foreach(ColorSection s in ColorSections)
            {
                if (s.Visible)
                {
                    // Color bars are drawn first, so the pointers and the scale are painted over
                    // them.
                    I_Display.DrawColorBar(p, s.Start, s.Stop, s.Color);
                }
            }

            //draw the pointers
            foreach (PointerGaugeLinear pGauge in Pointers)
            {
                // Pointers that are not TLine are drawn before the scale, so the scale's ticks and
                // text appear on top of them.
                if (pGauge.Style != PointerStyleGauge.TLine)
                {
                    ((IPointerGaugeLinear)pGauge).Draw(p, ScaleDisplay);
                }
            }

            I_Display.Draw(p);

			// Smoothing is turned off again before the TLine pointers, so those pointers are drawn
			// without anti-aliasing.
			p.Graphics.SmoothingMode = SmoothingMode.Default;

            foreach (PointerGaugeLinear pGauge in Pointers)
            {
                // TLine pointers are drawn last, over the scale.
                if (pGauge.Style == PointerStyleGauge.TLine)
                {
                    ((IPointerGaugeLinear)pGauge).Draw(p, ScaleDisplay);
                }
            }
		}
	}
}
