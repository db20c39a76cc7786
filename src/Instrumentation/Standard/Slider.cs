/*
 * A licensed slider control that holds a double value on a linear scale, draws a tick scale and a
 * pointer, and lets mouse, wheel and keyboard input change the value. The constructor validates
 * the license before DoCreate runs. CreateObjects builds the value, range, scale display, pointer
 * and input settings, registers each with AddSubClass, and routes the value's Changing and Changed
 * events to this control's own events. Property changes from the scale parts, the range, some
 * pointer properties and Font trigger auto-sizing. CalculateAutoSize measures the generated scale
 * to get a width. The input handlers share IsMouseDown and the value captured at mouse-down, and
 * DoPaint maps the clamped value to a pointer position.
 */
using System;
using System.ComponentModel;

namespace Solvonex.Instrumentation.Standard
{
    /// <summary>
    /// DefaultEvent makes ValueChanged the event the designer wires up when the control is
    /// double-clicked, and DesignerCategory("code") opens the file in the code view rather than a
    /// design surface.
    /// </summary>
    [System.ComponentModel.Designer(typeof(Solvonex.Design.SliderDesigner))]
    [System.Drawing.ToolboxBitmap(typeof(ToolboxBitmaps.Access), "Slider.bmp")]
    [System.ComponentModel.DefaultProperty("Name")]
    [System.ComponentModel.DesignerCategory("code")]
    [System.ComponentModel.Editor(typeof(Solvonex.Design.SliderUITypeEditor), typeof(System.Drawing.Design.UITypeEditor))]
    [System.ComponentModel.LicenseProvider(typeof(SolvonexLicenseProviderStd))]
    [System.ComponentModel.Description("Slider")]
    [System.ComponentModel.DefaultEvent("ValueChanged")]
    public class Slider : Solvonex.Classes.ControlBase
    {
        /// <summary>
        /// License granted by LicenseManager in the constructor; it is held until Dispose releases
        /// it.
        /// </summary>
        private System.ComponentModel.License m_License;
        private Solvonex.Classes.ValueDouble m_Value;
        private Solvonex.Classes.ScaleRangeLinear m_ScaleRange;
        private Solvonex.Classes.ScaleDisplayLinear m_ScaleDisplay;
        /// <summary>
        /// Refers to the same object as m_ScaleDisplay, reached through its interface for Generate,
        /// the pixel-to-value mapping and the clip and edge members.
        /// </summary>
        private Solvonex.Classes.IScaleDisplayLinear I_Display;
        private Solvonex.Classes.PointerSlider m_Pointer;
        /// <summary>
        /// Refers to the same object as m_Pointer, reached through its interface for RequiredSize
        /// and Draw.
        /// </summary>
        private Solvonex.Classes.IPointerSlider I_Pointer;
        private Solvonex.Classes.UIControlSlider m_UIControl;
        /// <summary>
        /// Value at the moment of the press; Slide mode measures each drag from this value rather
        /// than from the previous move, so small steps do not add up.
        /// </summary>
        private double m_MouseDownValue = 0;
        public Slider() : base()
        {
            // LicenseManager.Validate throws LicenseException when no license can be granted, so
            // an unlicensed construction fails before any sub-objects are built.
            m_License = System.ComponentModel.LicenseManager.Validate(typeof(Slider), this);
            this.DoCreate();
        }
        ~Slider()
        {
            // Passing false lets Dispose release the license without disposing managed children.
            this.Dispose(false);
        }
        protected override void Dispose(bool disposing)
        {
            // Clearing the field after disposing means a second Dispose call, or a finalizer run
            // after an explicit Dispose, does not release the license twice.
            if (m_License != null)
            {
                m_License.Dispose();
                m_License = null;
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// Builds each part and registers it with AddSubClass. The Value event wiring and the Range
        /// link come last because they need the objects created above.
        /// </summary>
        protected override void CreateObjects()
        {
            m_Value = new Solvonex.Classes.ValueDouble();
            this.AddSubClass(this.Value);
            m_ScaleRange = new Solvonex.Classes.ScaleRangeLinear();
            this.AddSubClass(this.ScaleRange);
            m_ScaleDisplay = new Solvonex.Classes.ScaleDisplayLinear();
            this.AddSubClass(this.ScaleDisplay);
            // The interface alias is taken only after the display exists; a null alias would break
            // CalculateAutoSize and DoPaint.
            I_Display = this.ScaleDisplay;
            m_Pointer = new Solvonex.Classes.PointerSlider();
            this.AddSubClass(this.Pointer);
            I_Pointer = this.Pointer;
            m_UIControl = new Solvonex.Classes.UIControlSlider();
            this.AddSubClass(this.UIControl);
            // Forwarding these events lets users subscribe on the control instead of on the Value
            // object.
            Value.Changing += OnValueBeforeChange;
            Value.Changed += OnValueChanged;
            // The display reads its range from this same ScaleRange object, so changes to Min,
            // Span or Reverse affect the pixel mapping and the tick generation.
            I_Display.Range = m_ScaleRange;
        }
        protected override void SetDefaults()
        {
            // The base defaults are applied first so the slider-specific values below replace any
            // that overlap.
            base.SetDefaults();
            Pointer.Style = Solvonex.Types.PointerStyleSlider.Bar;
            Pointer.Color = System.Drawing.Color.Empty;
            Pointer.Width = 22;
            Pointer.Height = 11;
            Pointer.TrackStyle = Solvonex.Types.PointerTrackStyle.None;
            Pointer.TrackColor = System.Drawing.Color.White;
            Pointer.Indicator.ColorActive = System.Drawing.Color.Red;
            Pointer.Indicator.ColorInactive = System.Drawing.Color.Black;
            Pointer.Indicator.ColorInactiveAuto = false;
            // With Span 100, the keyboard and wheel steps in the input handlers come to 1
            // (Span/100) and 10 (Span/10).
            ScaleRange.Span = 100.00;
            ScaleRange.Min = 0;
            ScaleRange.Reverse = false;
            ScaleDisplay.GeneratorAuto.DesiredIncrement = 0;
            ScaleDisplay.GeneratorAuto.MinTextSpacing = 1.00;
            ScaleDisplay.GeneratorAuto.MinorCount = 4;
            ScaleDisplay.GeneratorAuto.MidIncluded = false;
            ScaleDisplay.GeneratorFixed.MinorCount = 4;
            ScaleDisplay.GeneratorFixed.MidIncluded = false;
            ScaleDisplay.GeneratorFixed.MajorCount = 6;
            ScaleDisplay.AntiAliasEnabled = false;
            ScaleDisplay.GeneratorStyle = Solvonex.Types.ScaleGeneratorStyle.Auto;
            ScaleDisplay.Direction = Solvonex.Types.SideDirection.Right;
            ScaleDisplay.Margin = 5;
            ScaleDisplay.StartRefValue = 0;
            ScaleDisplay.StartRefEnabled = false;
            ScaleDisplay.TextRotation = Solvonex.Types.TextRotation.Horizontal;
            ScaleDisplay.TextAlignment = System.Drawing.StringAlignment.Near;
            ScaleDisplay.TextWidthMinValue = 0;
            ScaleDisplay.TextWidthMinAuto = false;
            ScaleDisplay.LineInnerVisible = false;
            ScaleDisplay.LineOuterVisible = false;
            ScaleDisplay.Visible = true;
            ScaleDisplay.TextFormatting.Precision = 1;
            ScaleDisplay.TextFormatting.PrecisionStyle = Solvonex.Types.PrecisionStyle.Default;
            ScaleDisplay.TextFormatting.UnitsText = "";
            ScaleDisplay.TextFormatting.Style = Solvonex.Types.TextFormatDoubleStyle.Double;
            ScaleDisplay.TextFormatting.DateTimeFormat = "hh:mm:ss";
            ScaleDisplay.TickMinor.Alignment = Solvonex.Types.AlignmentStyle.Center;
            ScaleDisplay.TickMinor.Length = 3;
            ScaleDisplay.TickMinor.Color = System.Drawing.Color.Black;
            ScaleDisplay.TickMinor.Thickness = 1;
            ScaleDisplay.TickMid.Length = 5;
            ScaleDisplay.TickMid.Font = null;
            ScaleDisplay.TickMid.ForeColor = System.Drawing.Color.Empty;
            ScaleDisplay.TickMid.TextVisible = true;
            ScaleDisplay.TickMid.TextMargin = 2;
            ScaleDisplay.TickMid.Alignment = Solvonex.Types.AlignmentStyle.Center;
            ScaleDisplay.TickMid.Color = System.Drawing.Color.Black;
            ScaleDisplay.TickMid.Thickness = 1;
            ScaleDisplay.TickMajor.Length = 7;
            ScaleDisplay.TickMajor.Font = null;
            ScaleDisplay.TickMajor.ForeColor = System.Drawing.Color.Empty;
            ScaleDisplay.TickMajor.TextVisible = true;
            ScaleDisplay.TickMajor.TextMargin = 2;
            ScaleDisplay.TickMajor.Color = System.Drawing.Color.Black;
            ScaleDisplay.TickMajor.Thickness = 1;
            // In ClickToGoto mode a press jumps the value straight to the clicked position; Slide
            // mode instead moves it by the drag distance.
            UIControl.MouseControlStyle = Solvonex.Types.MouseControlStyleSlider.ClickToGoto;
            UIControl.KeyboardEnabled = true;
            UIControl.FocusRectangleShow = true;
            UIControl.MouseWheelEnabled = true;
        }
        protected override System.Drawing.Size DefaultSize
        {
            get
            {
                // Initial size of a new instance: 68 pixels wide and 203 tall.
                return new System.Drawing.Size(68, 203);
            }
        }
        /// <summary>
        /// Returns only a width: the widest generated scale text plus the pointer's required width,
        /// with the height part left at 0. While the control is loading it returns Size.Empty
        /// without measuring.
        /// </summary>
        protected override System.Drawing.Size CalculateAutoSize(int innerWidth, int innerHeight)
        {
            if (this.Loading)
            {
                return System.Drawing.Size.Empty;
            }
            Solvonex.Classes.PaintArgs e;
            // A real Graphics is needed because generating the scale measures text in the current
            // font.
            System.Drawing.Graphics g = this.CreateGraphics();
            e = new Solvonex.Classes.PaintArgs(g, this.InnerRectangle, System.Drawing.Color.Empty);
            I_Display.Generate(e);
            g.Dispose();
            System.Drawing.SizeF r = I_Pointer.RequiredSize;
            // Example: a MaxWidth of 40 and a pointer RequiredSize width of 22.0 give the size 62
            // by 0; the fractional part of the pointer width is cut off by the cast.
            return new System.Drawing.Size(I_Display.MaxWidth + (int) r.Width, 0);
        }
        protected override void ManualSizeFixup(int innerWidth, int innerHeight)
        {
            base.ManualSizeFixup(innerWidth, innerHeight);
        }
        /// <summary>
        /// The ShouldSerializeX and ResetX method pairs follow the WinForms naming convention that
        /// the designer finds by reflection; each one defers to the part's own serialize and reset
        /// logic.
        /// </summary>
        private bool ShouldSerializeUIControl()
        {
            return ((Solvonex.Classes.ISubClassBase)UIControl).ShouldSerialize();
        }
        private void ResetUIControl()
        {
            ((Solvonex.Classes.ISubClassBase)UIControl).ResetToDefault();
        }
        [System.ComponentModel.Category("Solvonex")]
        [System.ComponentModel.Description("UIControl properties")]
        [System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Content)]
        public Solvonex.Classes.UIControlSlider UIControl
        {
            get
            {
                return m_UIControl;
            }
        }
        /// <summary>
        /// Any property change on the scale display, its generators, tick groups, text formatting
        /// or the range resizes the control. For the pointer only Style and Width do, and for the
        /// control itself only Font; others such as pointer Height or Color do not. The base hook
        /// runs in every case, after any resize.
        /// </summary>
        protected override void PropertyChangedHook(object sender, string propertyName)
        {
            // If any sub class handled, then we should auto size
            if (sender == this.ScaleDisplay)
            {
                DoAutoSize();
            }
            if (sender == this.ScaleDisplay.GeneratorAuto)
            {
                DoAutoSize();
            }
            if (sender == this.ScaleDisplay.GeneratorFixed)
            {
                DoAutoSize();
            }
            if (sender == this.ScaleDisplay.TickMid)
            {
                DoAutoSize();
            }
            if (sender == this.ScaleDisplay.TickMajor)
            {
                DoAutoSize();
            }
            if (sender == this.ScaleDisplay.TickMinor)
            {
                DoAutoSize();
            }
            if (sender == this.ScaleDisplay.TextFormatting)
            {
                DoAutoSize();
            }
            if (sender == this.ScaleRange)
            {
                DoAutoSize();
            }
            // Only these two pointer properties can change the pointer's required width, which
            // CalculateAutoSize adds to the scale width.
            if (sender == this.Pointer && propertyName == "Style")
            {
                DoAutoSize();
            }
            if (sender == this.Pointer && propertyName == "Width")
            {
                DoAutoSize();
            }
            if (sender == this && propertyName == "Font")
            {
                DoAutoSize();
            }
            // Do base
            base.PropertyChangedHook(sender, propertyName);
        }
        /// <summary>
        /// Raised with the slider as sender after the value has changed.
        /// </summary>
        [System.ComponentModel.Category("Solvonex")]
        public event Solvonex.Delegates.ValueDoubleEventHandler ValueChanged;
        /// <summary>
        /// Raised with the slider as sender before the value changes, from the Value object's
        /// Changing event.
        /// </summary>
        [System.ComponentModel.Category("Solvonex")]
        public event Solvonex.Delegates.ValueDoubleEventHandler ValueBeforeChange;
        private bool ShouldSerializeValue()
        {
            return ((Solvonex.Classes.ISubClassBase)Value).ShouldSerialize();
        }
        private void ResetValue()
        {
            ((Solvonex.Classes.ISubClassBase)Value).ResetToDefault();
        }
        /// <summary>
        /// The designer serializes the contents of Value, not a new instance.
        /// </summary>
        [System.ComponentModel.Description("")]
        [System.ComponentModel.Category("Solvonex")]
        [System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Content)]
        public Solvonex.Classes.ValueDouble Value
        {
            get
            {
                return m_Value;
            }
            set
            {
                // Only the number is copied, so m_Value remains the same object and keeps its
                // Changing and Changed subscriptions. A null argument throws
                // NullReferenceException.
                m_Value.AsDouble = value.AsDouble;
            }
        }
        private bool ShouldSerializePointer()
        {
            return ((Solvonex.Classes.ISubClassBase)Pointer).ShouldSerialize();
        }
        private void ResetPointer()
        {
            ((Solvonex.Classes.ISubClassBase)Pointer).ResetToDefault();
        }
        [System.ComponentModel.Description("Pointer Properties.")]
        [System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Content)]
        [System.ComponentModel.Category("Solvonex")]
        public Solvonex.Classes.PointerSlider Pointer
        {
            get
            {
                return m_Pointer;
            }
        }
        private bool ShouldSerializeScaleRange()
        {
            return ((Solvonex.Classes.ISubClassBase)ScaleRange).ShouldSerialize();
        }
        private void ResetScaleRange()
        {
            ((Solvonex.Classes.ISubClassBase)ScaleRange).ResetToDefault();
        }
        [System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Content)]
        [System.ComponentModel.Description("")]
        [System.ComponentModel.Category("Solvonex")]
        public Solvonex.Classes.ScaleRangeLinear ScaleRange
        {
            get
            {
                return m_ScaleRange;
            }
        }
        private bool ShouldSerializeScaleDisplay()
        {
            return ((Solvonex.Classes.ISubClassBase)ScaleDisplay).ShouldSerialize();
        }
        private void ResetScaleDisplay()
        {
            ((Solvonex.Classes.ISubClassBase)ScaleDisplay).ResetToDefault();
        }
        [System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Content)]
        [System.ComponentModel.Description("")]
        [System.ComponentModel.Category("Solvonex")]
        public Solvonex.Classes.ScaleDisplayLinear ScaleDisplay
        {
            get
            {
                return m_ScaleDisplay;
            }
        }
        protected override void InternalOnMouseLeft(System.Windows.Forms.MouseEventArgs e)
        {
            // The flag is set before calling the move handler, which ignores moves unless a button
            // is held.
            IsMouseDown = true;
            m_MouseDownValue = Value.AsDouble;
            // Focus is taken so that later key presses reach InternalOnKeyDown.
            this.Focus();
            // Treating the press as a move makes ClickToGoto jump the value on the press itself.
            InternalOnMouseMove(e);
        }
        protected override void InternalOnMouseMove(System.Windows.Forms.MouseEventArgs e)
        {
            if (!IsMouseDown)
            {
                return;
            }
            if (UIControl.MouseControlStyle == Solvonex.Types.MouseControlStyleSlider.Slide)
            {
                // The vertical pixel offset from the press is scaled by Span over PixelsSpan to
                // get a change in value units.
                double change = (e.Y - MouseDownY) / I_Display.PixelsSpan * ScaleRange.Span;
                // Screen Y grows downward, so normally dragging down lowers the value; with
                // Reverse the sign flips.
                if (ScaleRange.Reverse)
                {
                    Value.AsDouble = I_Display.ValueClamped(m_MouseDownValue + change);
                }
                else
                {
                    Value.AsDouble = I_Display.ValueClamped(m_MouseDownValue - change);
                }
                return;
            }
            if (UIControl.MouseControlStyle == Solvonex.Types.MouseControlStyleSlider.ClickToGoto)
            {
                // Each move while the button is held repeats this, so the value follows the
                // cursor. Clamping keeps positions past either end at the range limits.
                Value.AsDouble = I_Display.ValueClamped(I_Display.PixelsToValue(e.Y));
            }
        }
        protected override void InternalOnMouseUp(System.Windows.Forms.MouseEventArgs e)
        {
            if (IsMouseDown)
            {
                IsMouseDown = false;
            }
            // The flag is cleared whether or not a press was active, so a release that started
            // outside the control leaves no stale state.
            IsMouseDown = false;
        }
        /// <summary>
        /// Returning true for these navigation keys makes WinForms deliver them to the key handlers
        /// instead of using them to move focus between controls.
        /// </summary>
        protected override bool IsInputKey(System.Windows.Forms.Keys keyData)
        {
            switch (keyData)
            {
                case System.Windows.Forms.Keys.Left:
                    return true;
                case System.Windows.Forms.Keys.Right:
                    return true;
                case System.Windows.Forms.Keys.Down:
                    return true;
                case System.Windows.Forms.Keys.Up:
                    return true;
                case System.Windows.Forms.Keys.PageUp:
                    return true;
                case System.Windows.Forms.Keys.PageDown:
                    return true;
                case System.Windows.Forms.Keys.Home:
                    return true;
                case System.Windows.Forms.Keys.End:
                    return true;
                default:
                    break;
            }
            return base.IsInputKey(keyData);
        }
        /// <summary>
        /// Up and Right raise the value by Span/100 and Down and Left lower it by the same step;
        /// PageUp and PageDown use Span/10. With Span 100 and value 50, PageUp gives 60 and Left
        /// gives 49. Each result is clamped to the display range.
        /// </summary>
        protected override void InternalOnKeyDown(System.Windows.Forms.KeyEventArgs e)
        {
            if (!UIControl.KeyboardEnabled)
            {
                return;
            }
            if (e.KeyCode == System.Windows.Forms.Keys.PageUp)
            {
                Value.AsDouble = I_Display.ValueClamped(Value.AsDouble + ScaleRange.Span / 10);
            }
            if (e.KeyCode == System.Windows.Forms.Keys.Up)
            {
                Value.AsDouble = I_Display.ValueClamped(Value.AsDouble + ScaleRange.Span / 100);
            }
            if (e.KeyCode == System.Windows.Forms.Keys.Right)
            {
                Value.AsDouble = I_Display.ValueClamped(Value.AsDouble + ScaleRange.Span / 100);
            }
            if (e.KeyCode == System.Windows.Forms.Keys.PageDown)
            {
                Value.AsDouble = I_Display.ValueClamped(Value.AsDouble - ScaleRange.Span / 10);
            }
            if (e.KeyCode == System.Windows.Forms.Keys.Down)
            {
                Value.AsDouble = I_Display.ValueClamped(Value.AsDouble - ScaleRange.Span / 100);
            }
            if (e.KeyCode == System.Windows.Forms.Keys.Left)
            {
                Value.AsDouble = I_Display.ValueClamped(Value.AsDouble - ScaleRange.Span / 100);
            }
            if (e.KeyCode == System.Windows.Forms.Keys.Home)
            {
                // Home and End assign the range limits directly, without ValueClamped.
                Value.AsDouble = ScaleRange.Min;
            }
            if (e.KeyCode == System.Windows.Forms.Keys.End)
            {
                Value.AsDouble = ScaleRange.Max;
            }
        }
        /// <summary>
        /// Each wheel notch moves by one Span/100 step whatever the size of Delta. A Delta of zero
        /// takes the decreasing branch.
        /// </summary>
        protected override void InternalOnMouseWheel(System.Windows.Forms.MouseEventArgs e)
        {
            if (!UIControl.MouseWheelEnabled)
            {
                return;
            }
            if (e.Delta > 0)
            {
                Value.AsDouble = I_Display.ValueClamped(Value.AsDouble + ScaleRange.Span / 100);
            }
            else
            {
                Value.AsDouble = I_Display.ValueClamped(Value.AsDouble - ScaleRange.Span / 100);
            }
        }
        private void OnValueChanged(object sender, Solvonex.Classes.ValueDoubleEventArgs e)
        {
            // The same event args are forwarded, with the slider as sender in place of the Value
            // object.
            if (this.ValueChanged != null)
            {
                this.ValueChanged(this, e);
            }
        }
        private void OnValueBeforeChange(object sender, Solvonex.Classes.ValueDoubleEventArgs e)
        {
            if (this.ValueBeforeChange != null)
            {
                this.ValueBeforeChange(this, e);
            }
        }
        /// <summary>
        /// Sets up the display's geometry from the paint area and pointer size, generates and draws
        /// the scale, then draws the pointer on top at the clamped value's pixel position.
        /// </summary>
        protected override void DoPaint(Solvonex.Classes.PaintArgs p)
        {
            p.Graphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
            float pixelsOfScale;
            System.Drawing.RectangleF r;
            // Clamping keeps the pointer inside the scale even when the stored value lies outside
            // the range.
            double v = I_Display.ValueClamped(Value.AsDouble);
            // Left places the pointer strip at x = 0 with the scale's reference edge on its right
            // side. Otherwise the strip sits against the right edge, with the reference edge on
            // its left side.
            if ((ScaleDisplay.Direction == Solvonex.Types.SideDirection.Left))
            {
                r = new System.Drawing.RectangleF(0, p.Top, Pointer.Width, p.Height);
                pixelsOfScale = r.Right;
            }
            else
            {
                r = new System.Drawing.RectangleF(p.Right - Pointer.Width, p.Top, Pointer.Width, p.Height);
                pixelsOfScale = r.Left;
            }
            // The clip covers the full paint height while the pixel span is inset, so ticks near
            // both ends stay visible.
            I_Display.ClipTop = p.Top;
            I_Display.ClipBottom = p.Bottom;
            // The span is inset by half the pointer height at each end, so a pointer centered on
            // either end value still fits. Example: with Top 0, Bottom 200 and a pointer height of
            // 10, the span runs from 5 to 195.
            I_Display.PixelsTop = p.Top + Pointer.Height / 2;
            I_Display.PixelsBottom = p.Bottom - Pointer.Height / 2;
            I_Display.EdgeRef = pixelsOfScale;
            // Generate and draw
            I_Display.Generate(p);
            // The pointer strip's vertical extent is rebuilt from the display's pixel span as read
            // after Generate, widened again by half the pointer height at each end.
            r = System.Drawing.RectangleF.FromLTRB(r.Left, I_Display.PixelsTop - Pointer.Height / 2, r.Right, I_Display.PixelsBottom + Pointer.Height / 2);
            I_Display.Draw(p);
            // The pointer is drawn after the scale so it appears on top. IsMouseDown and the scale
            // direction are passed on to the pointer's drawing.
            I_Pointer.Draw(p, r, I_Display.ValueToPixels(v), IsMouseDown, ScaleDisplay.Direction);
            // The focus rectangle is drawn only when FocusRectangleShow is set and the control
            // currently has focus.
            if ((UIControl.FocusRectangleShow && this.Focused))
            {
                p.Reset();
                p.DrawFocusRectangle(this.BackColor);
            }
        }
    }
}
