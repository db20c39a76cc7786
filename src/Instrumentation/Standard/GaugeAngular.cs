/*
 * An angular gauge control that owns a collection of color sections, a collection of pointers, a
 * hub, a scale range and a scale display. CreateObjects builds these parts and links the display
 * to the range. Every paint and size calculation regenerates the scale display from the current
 * center and radius before reading its layout. When pointers are added or removed, the control
 * hooks or unhooks their value events, so ValueChanged and ValueBeforeChange are raised with the
 * gauge as sender. The Value property reads and writes the first pointer's value.
 */
namespace Solvonex.Instrumentation.Standard
{
    using Solvonex.Classes;
    using Solvonex.Delegates;
    using Solvonex.Design;
    using Solvonex.Types;
    using System.ComponentModel;
    using System.Drawing;
    using System.Drawing.Drawing2D;
    using System.Drawing.Design;
    using System.Drawing.Text;
    using System.Runtime.CompilerServices;
    /// <summary>
    /// The Designer attribute attaches GaugeAngularDesigner. The LicenseProvider attribute names
    /// the provider that LicenseManager.Validate consults in the constructor.
    /// </summary>
    [Editor(typeof(GaugeAngularUITypeEditor), typeof(UITypeEditor)), ToolboxBitmap(typeof(ToolboxBitmaps.Access), "GaugeAngular.bmp"), DefaultProperty("Name"), DefaultEvent("ValueChanged"), Designer(typeof(GaugeAngularDesigner)), Description("GaugeAngular"), LicenseProvider(typeof(SolvonexLicenseProviderStd)), DesignerCategory("code")]
    public class GaugeAngular : ControlBase
    {
        // Fields
        private License m_License;
        /// <summary>
        /// The color sections are drawn as arcs under the scale in DoPaint.
        /// </summary>
        private ColorSectionCollection m_ColorSections;
        private PointerGaugeAngularCollection m_Pointers;
        private Solvonex.Classes.Hub m_Hub;
        private ScaleRangeAngular m_ScaleRange;
        /// <summary>
        /// Holds the same object as m_ScaleRange, seen through its interface. It is set once in
        /// CreateObjects.
        /// </summary>
        private Solvonex.Classes.IScaleRangeAngular I_Range;
        private ScaleDisplayAngular m_ScaleDisplay;
        /// <summary>
        /// Holds the same object as m_ScaleDisplay, seen through its interface. InnerRadius is
        /// stored on this display rather than in its own field.
        /// </summary>
        private Solvonex.Classes.IScaleDisplayAngular I_Display;
        /// <summary>
        /// Backing delegate for ValueChanged. It is raised from OnValueChanged whenever any hooked
        /// pointer's value changes.
        /// </summary>
        private Solvonex.Delegates.ValueDoubleEventHandler m_ValueChanged;
        /// <summary>
        /// Backing delegate for ValueBeforeChange. It is raised from OnValueBeforeChange when a
        /// hooked pointer's value is about to change.
        /// </summary>
        private Solvonex.Delegates.ValueDoubleEventHandler m_ValueBeforeChange;
        
        // Events
        [Category("Solvonex")]
        public event ValueDoubleEventHandler ValueChanged
        {
            // A synchronized instance accessor locks on the instance, so concurrent add and remove
            // calls cannot lose a handler.
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { m_ValueChanged = m_ValueChanged + value; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { m_ValueChanged = m_ValueChanged - value; }
        }
        
        [Category("Solvonex")]
        public event ValueDoubleEventHandler ValueBeforeChange
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { m_ValueBeforeChange = m_ValueBeforeChange + value; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { m_ValueBeforeChange = m_ValueBeforeChange - value; }
        }

        
        // Methods
        public GaugeAngular() : base()
        {
            // LicenseManager.Validate throws LicenseException when no license can be granted, so
            // construction stops before DoCreate runs.
            this.m_License = LicenseManager.Validate(typeof(GaugeAngular), this);
            base.DoCreate();
        }

        ~GaugeAngular()
        {
            // The finalizer passes false so only the license release and base cleanup for the
            // non-disposing path run.
            Dispose(false);
        }

        /// <summary>
        /// Builds the owned parts. ScaleRange is created before the display so it can be assigned
        /// to I_Display.Range.
        /// </summary>
        protected override void CreateObjects()
        {
            this.m_ColorSections = new ColorSectionCollection(this);
            this.m_Pointers = new PointerGaugeAngularCollection(this);
            this.m_Hub = new Solvonex.Classes.Hub();
            this.AddSubClass(this.Hub);
            this.m_ScaleRange = new ScaleRangeAngular();
            this.AddSubClass(this.ScaleRange);
            this.I_Range = this.ScaleRange;
            this.m_ScaleDisplay = new ScaleDisplayAngular();
            this.AddSubClass(this.ScaleDisplay);
            this.I_Display = this.ScaleDisplay;
            // The display reads its range from this same ScaleRange object, so changes to the
            // range show up in the generated ticks.
            this.I_Display.Range = this.m_ScaleRange;
            // From here on, each pointer added to or removed from the collection hooks or unhooks
            // its value events.
            this.m_Pointers.ObjectAdded += new AddRemoveObjectEventHandler(this.m_Pointers_ObjectAdded);
            this.m_Pointers.ObjectRemoved += new AddRemoveObjectEventHandler(this.m_Pointers_ObjectRemoved);
        }

        /// <summary>
        /// Returns a square size. Its side is the larger of the width and height the generated
        /// scale needs at the current InnerRadius. For example, a required 150 by 130 gives 150 by
        /// 150.
        /// </summary>
        protected override Size CalculateAutoSize(int innerWidth, int innerHeight)
        {
            // While loading, the parts may not be configured yet, so no size is computed.
            if (base.Loading)
            {
                return Size.Empty;
            }
            PaintArgs args;
            // The Graphics object is only used to measure during Generate and is disposed right
            // after.
            Graphics graphics = base.CreateGraphics();
            args = new PaintArgs(graphics, base.InnerRectangle, Color.Empty);
            this.I_Display.CenterPoint = new Point(innerWidth / 2, innerHeight / 2);
            this.I_Display.Radius = this.InnerRadius;
            this.I_Display.HubRadius = this.Hub.Size;
            this.I_Display.Generate(args);
            graphics.Dispose();
            // RequiredSize is the value computed by Generate above, so it can still be read after
            // the graphics are disposed.
            Size requiredSize = this.I_Display.RequiredSize;
            if (requiredSize.Width > requiredSize.Height)
            {
                return new Size(requiredSize.Width, requiredSize.Width);
            }
            return new Size(requiredSize.Height, requiredSize.Height);
        }

        protected override void SetComponentDefaults()
        {
            this.ColorSections.Reset();
            this.Pointers.Reset();
        }

        /// <summary>
        /// With these defaults the scale runs from 0 to 100 over a 90-degree arc that starts at 180
        /// degrees.
        /// </summary>
        protected override void SetDefaults()
        {
            base.SetDefaults();
            // This goes through the InnerRadius setter, which also records 74 as the default
            // through PropertyUpdateDefault.
            this.InnerRadius = 74;
            this.Hub.Color = Color.Black;
            this.Hub.Size = 7;
            this.Hub.Visible = true;
            this.ScaleRange.AngleMin = 180.0;
            this.ScaleRange.AngleSpan = 90.0;
            this.ScaleRange.Span = 100.0;
            this.ScaleRange.Min = 0.0;
            this.ScaleRange.Reverse = false;
            this.ScaleDisplay.GeneratorAuto.DesiredIncrement = 0.0;
            this.ScaleDisplay.GeneratorAuto.MinTextSpacing = 1.0;
            this.ScaleDisplay.GeneratorAuto.MinorCount = 4;
            this.ScaleDisplay.GeneratorAuto.MidIncluded = false;
            this.ScaleDisplay.GeneratorFixed.MinorCount = 4;
            this.ScaleDisplay.GeneratorFixed.MidIncluded = false;
            this.ScaleDisplay.GeneratorFixed.MajorCount = 6;
            // Auto generation is active by default. The GeneratorFixed values above only apply if
            // the style is switched to fixed.
            this.ScaleDisplay.GeneratorStyle = ScaleGeneratorStyle.Auto;
            this.ScaleDisplay.StartRefValue = 0.0;
            this.ScaleDisplay.StartRefEnabled = false;
            this.ScaleDisplay.TextAlignment = StringAlignmentAngular.Horizontal;
            this.ScaleDisplay.Margin = 0;
            this.ScaleDisplay.TextWidthMinValue = 0.0;
            this.ScaleDisplay.TextWidthMinAuto = false;
            this.ScaleDisplay.LineInnerVisible = false;
            this.ScaleDisplay.LineOuterVisible = false;
            this.ScaleDisplay.Visible = true;
            this.ScaleDisplay.TextFormatting.Precision = 1;
            this.ScaleDisplay.TextFormatting.PrecisionStyle = PrecisionStyle.FixedDecimalPoints;
            this.ScaleDisplay.TextFormatting.UnitsText = "";
            this.ScaleDisplay.TextFormatting.Style = TextFormatDoubleStyle.Number;
            this.ScaleDisplay.TextFormatting.DateTimeFormat = "hh:mm:ss";
            this.ScaleDisplay.TickMinor.Alignment = AlignmentStyle.Center;
            this.ScaleDisplay.TickMinor.Length = 3;
            this.ScaleDisplay.TickMinor.Color = Color.Black;
            this.ScaleDisplay.TickMinor.Thickness = 1;
            this.ScaleDisplay.TickMid.Length = 5;
            this.ScaleDisplay.TickMid.Font = null;
            this.ScaleDisplay.TickMid.ForeColor = Color.Empty;
            this.ScaleDisplay.TickMid.TextVisible = true;
            this.ScaleDisplay.TickMid.TextMargin = 2;
            this.ScaleDisplay.TickMid.Alignment = AlignmentStyle.Near;
            this.ScaleDisplay.TickMid.Color = Color.Black;
            this.ScaleDisplay.TickMid.Thickness = 1;
            this.ScaleDisplay.TickMajor.Length = 12;
            this.ScaleDisplay.TickMajor.Font = null;
            this.ScaleDisplay.TickMajor.ForeColor = Color.Empty;
            this.ScaleDisplay.TickMajor.TextVisible = true;
            this.ScaleDisplay.TickMajor.TextMargin = 0;
            this.ScaleDisplay.TickMajor.Color = Color.Black;
            this.ScaleDisplay.TickMajor.Thickness = 1;
        }

        /// <summary>
        /// The null check releases the license only once, so repeated Dispose calls do nothing more
        /// to it. Base disposal always runs.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if ((this.m_License != null))
            {
                this.m_License.Dispose();
                this.m_License = null;
            }
            base.Dispose(disposing);
        }
        
        /// <summary>
        /// Searches for a radius that fits the given inner area and stores it in InnerRadius. Then
        /// it lets the base finish its own fixup.
        /// </summary>
        protected override void ManualSizeFixup(int innerWidth, int innerHeight)
        {
            PaintArgs args;
            Graphics graphics = base.CreateGraphics();
            args = new PaintArgs(graphics, base.InnerRectangle, Color.Empty);
            this.I_Display.CenterPoint = new Point(innerWidth / 2, innerHeight / 2);
            this.I_Display.Radius = this.InnerRadius;
            this.I_Display.Generate(args);
            Size requiredSize = this.I_Display.RequiredSize;
            int radius = 0;
            int x = 0;
            // Tests the radii 0, 0, 1, 2 and so on in turn, because radius lags x by one step. The
            // loop stops at the first radius whose required width or height reaches the inner
            // size. InnerRadius becomes that radius, or innerWidth - 1 if none reaches it. When
            // innerWidth is 0 it stays 0. Each step regenerates the scale, so the cost grows with
            // the width.
            while ((x < innerWidth))
            {
                this.I_Display.CenterPoint = new Point(innerWidth / 2, innerHeight / 2);
                this.I_Display.Radius = radius;
                this.I_Display.Generate(args);
                requiredSize = this.I_Display.RequiredSize;
                if ((requiredSize.Width >= innerWidth) || (requiredSize.Height >= innerHeight))
                {
                    break;
                }
                radius = x;
                x++;
            }
            this.InnerRadius = radius;
            graphics.Dispose();
            base.ManualSizeFixup(innerWidth, innerHeight);
        }
        
        /// <summary>
        /// Subscribes the gauge's forwarders to the new pointer's Value events. Changing maps to
        /// ValueBeforeChange and Changed maps to ValueChanged.
        /// </summary>
        private void m_Pointers_ObjectAdded(object sender, ObjectEventArgs e)
        {
            (e.Object as PointerGaugeAngular).Value.Changing += new ValueDoubleEventHandler(this.OnValueBeforeChange);
            (e.Object as PointerGaugeAngular).Value.Changed += new ValueDoubleEventHandler(this.OnValueChanged);
        }

        /// <summary>
        /// A new delegate built from the same target and method compares equal to the one added, so
        /// -= removes the earlier subscription.
        /// </summary>
        private void m_Pointers_ObjectRemoved(object sender, ObjectEventArgs e)
        {
            (e.Object as PointerGaugeAngular).Value.Changing -= new ValueDoubleEventHandler(this.OnValueBeforeChange);
            (e.Object as PointerGaugeAngular).Value.Changed -= new ValueDoubleEventHandler(this.OnValueChanged);
        }
        
        /// <summary>
        /// Re-raises with the gauge as sender and the original event arguments, so subscribers see
        /// the control rather than the pointer's value object.
        /// </summary>
        private void OnValueChanged(object sender, ValueDoubleEventArgs e)
        {
            if ((this.m_ValueChanged != null))
            {
                this.m_ValueChanged(this, e);
            }
        }
        
        private void OnValueBeforeChange(object sender, ValueDoubleEventArgs e)
        {
            if ((this.m_ValueBeforeChange != null))
            {
                this.m_ValueBeforeChange(this, e);
            }
        }

        /// <summary>
        /// Recomputes the auto size when the scale display, one of its generators, ticks or text
        /// formatting, the range or the hub reports a change. It also does so when the gauge's own
        /// InnerRadius or Font changes. Other notifications only reach the base hook.
        /// </summary>
        protected override void PropertyChangedHook(object sender, string propertyName)
        {
            if ((object.ReferenceEquals(sender, this.ScaleDisplay) || ((object.ReferenceEquals(sender, this.ScaleDisplay.GeneratorAuto) || object.ReferenceEquals(sender, this.ScaleDisplay.GeneratorFixed)) || (object.ReferenceEquals(sender, this.ScaleDisplay.TickMid) || (object.ReferenceEquals(sender, this.ScaleDisplay.TickMajor) || (object.ReferenceEquals(sender, this.ScaleDisplay.TickMinor) || (object.ReferenceEquals(sender, this.ScaleDisplay.TextFormatting) || (object.ReferenceEquals(sender, this.ScaleRange) || (object.ReferenceEquals(sender, this.Hub) || (object.ReferenceEquals(sender, this) && (propertyName == "InnerRadius")))))))))))
            {
                base.DoAutoSize();
            }
            if ((object.ReferenceEquals(sender, this) && (propertyName == "Font")))
            {
                base.DoAutoSize();
            }
            base.PropertyChangedHook(sender, propertyName);
        }

        /// <summary>
        /// The drawing order matters, since later items paint over earlier ones: color arcs, then
        /// the scale, then the pointers, then the hub on top.
        /// </summary>
        protected override void DoPaint(PaintArgs p)
        {
            p.Graphics.SmoothingMode = SmoothingMode.AntiAlias;
            // Smoothed text is only switched on for the rotated text alignments.
            if ((this.ScaleDisplay.TextAlignment == StringAlignmentAngular.Tangent) || (this.ScaleDisplay.TextAlignment == StringAlignmentAngular.Radial))
            {
                p.Graphics.TextRenderingHint = TextRenderingHint.AntiAlias;
            }
            this.I_Display.CenterPoint = p.CenterPoint;
            this.I_Display.Radius = this.InnerRadius;
            this.I_Display.HubRadius = this.Hub.Size;
            // The scale is generated before the sections are drawn, since the clamping and angle
            // conversions below use the display's current state.
            this.I_Display.Generate(p);
            foreach (ColorSection section in this.ColorSections)
            {
                if (section.Visible)
                {
                    double start = this.I_Display.ValueClamped(section.Start);
                    double stop = this.I_Display.ValueClamped(section.Stop);
                    // When both clamped ends are equal the arc would have no extent, so the
                    // section is skipped.
                    if (start != stop)
                    {
                        double startAngle = this.I_Range.ValueToAngle(start);
                        double stopAngle = this.I_Range.ValueToAngle(stop);
                        // The arc starts just outside the scale radius, offset by the display
                        // margin, and is as thick as a major tick.
                        p.DrawGradientArc(section.Color, (float) startAngle, (float) stopAngle, this.I_Display.CenterPoint, this.InnerRadius + this.ScaleDisplay.Margin, this.I_Display.TickMajor.Length);
                    }
                }
            }
            p.Reset();
            this.I_Display.Draw(p);
            foreach (IPointerGaugeAngular pointer in this.Pointers)
            {
                pointer.Draw(p, this.I_Display, this.I_Range);
            }
            // The hub is drawn last so that it covers where the pointers meet at the center.
            if (this.Hub.Visible)
            {
                p.FillCircle(this.I_Display.CenterPoint, this.I_Display.HubRadius, this.Hub.Color);
            }
        }
        
        /// <summary>
        /// Color sections are always serialized. Pointers are serialized only when at least one
        /// exists.
        /// </summary>
        private bool ShouldSerializeColorSections()
        {
            return true;
        }

        private void ResetColorSections()
        {
            this.ColorSections.Reset();
        }

        private bool ShouldSerializePointers()
        {
            return (this.Pointers.Count > 0);
        }

        private void ResetPointers()
        {
            this.Pointers.Reset();
        }

        /// <summary>
        /// With no pointers, Value is null and nothing is serialized. Otherwise the first pointer's
        /// value decides.
        /// </summary>
        private bool ShouldSerializeValue()
        {
            return ((this.Value != null) && (this.Value as ISubClassBase).ShouldSerialize());
        }

        /// <summary>
        /// Without pointers there is nothing to reset, so the call does nothing.
        /// </summary>
        private void ResetValue()
        {
            if ((this.Value != null))
                (this.Value as ISubClassBase).ResetToDefault();
        }
        
        private bool ShouldSerializeHub()
        {
            return (this.Hub as ISubClassBase).ShouldSerialize();
        }

        private void ResetHub()
        {
            (this.Hub as ISubClassBase).ResetToDefault();
        }

        private bool ShouldSerializeScaleRange()
        {
            return (this.ScaleRange as ISubClassBase).ShouldSerialize();
        }

        private void ResetScaleRange()
        {
            (this.ScaleRange as ISubClassBase).ResetToDefault();
        }

        private bool ShouldSerializeScaleDisplay()
        {
            return (this.ScaleDisplay as ISubClassBase).ShouldSerialize();
        }

        private void ResetScaleDisplay()
        {
            (this.ScaleDisplay as ISubClassBase).ResetToDefault();
        }

        /// <summary>
        /// Compares against the default tracked by the base under "InnerRadius", which the setter
        /// keeps through PropertyUpdateDefault.
        /// </summary>
        private bool ShouldSerializeInnerRadius()
        {
            return base.PropertyShouldSerialize("InnerRadius");
        }

        private void ResetInnerRadius()
        {
            base.PropertyReset("InnerRadius");
        }

        
        // Properties
        [Category("Solvonex"), Description(""), DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public ColorSectionCollection ColorSections
        {
            get { return this.m_ColorSections; }
        }

        /// <summary>
        /// The default control size is 128 by 128 pixels.
        /// </summary>
        protected override Size DefaultSize
        {
            get { return new Size(0x80, 0x80); }
        }
        
        [Category("Solvonex"), Description(""), RefreshProperties(RefreshProperties.All)]
        public int InnerRadius
        {
            get { return this.I_Display.Radius; }
            // PropertyUpdateDefault runs on every set. The auto-size pass and the change
            // notification run only when the radius actually differs.
            set
            {
                base.PropertyUpdateDefault("InnerRadius", value);
                if ((this.I_Display.Radius != value))
                {
                    this.I_Display.Radius = value;
                    base.DoAutoSize();
                    base.DoPropertyChange(this, "InnerRadius");
                }
            }
        }

        [Category("Solvonex"), DesignerSerializationVisibility(DesignerSerializationVisibility.Content), Description("")]
        public Solvonex.Classes.Hub Hub
        {
            get { return this.m_Hub; }
        }
        
        [Category("Solvonex"), DesignerSerializationVisibility(DesignerSerializationVisibility.Content), Description("")]
        public PointerGaugeAngularCollection Pointers
        {
            get { return this.m_Pointers; }
        }
        
        [Category("Solvonex"), DesignerSerializationVisibility(DesignerSerializationVisibility.Content), Description("")]
        public ScaleRangeAngular ScaleRange
        {
            get { return this.m_ScaleRange; }
        }
        
        [Category("Solvonex"), Description(""), DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public ScaleDisplayAngular ScaleDisplay
        {
            get { return this.m_ScaleDisplay; }
        }

        /// <summary>
        /// Hidden from designer serialization, since the value is saved through the pointers.
        /// Getting it returns null when there are no pointers, and setting it is ignored in that
        /// case.
        /// </summary>
        [Category("Solvonex"), Description(""), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public ValueDouble Value
        {
            get
            {
                if ((this.Pointers.Count != 0))
                {
                    return this.Pointers[0].Value;
                }
                return null;
            }
            set
            {
                if ((this.Pointers.Count != 0))
                {
                    this.Pointers[0].Value = value;
                }
            }
        }
    }
}
