/*
 * Shows a signed long as a row of seven-segment digit cells, with an optional sign cell in front,
 * and sizes itself to fit. The constructor validates a license and calls DoCreate. CreateObjects
 * makes the ValueLong and hooks its Changing and Changed events, so they are re-raised as
 * ValueBeforeChange and ValueChanged with the control as sender. Property setters store a value,
 * record it with PropertyUpdateDefault and report real changes by name; PropertyChangedHook turns
 * layout-affecting changes into DoAutoSize calls. DoPaint splits the width into equal cells and
 * draws the sign and then each digit, or a run of '<' or '>' when the number has too many digits.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Design;
using System.Drawing.Drawing2D;
using System.Runtime.CompilerServices;

using Solvonex.Classes;
using Solvonex.Delegates;
using Solvonex.Design;
using Solvonex.Types;

namespace Solvonex.Instrumentation.Standard
{
    // The license provider, designer, editor and toolbox bitmap attributes tie the control to the
    // design-time classes in Solvonex.Design.
    [LicenseProvider(typeof(SolvonexLicenseProviderStd))]

    #region Designer, UI Editor, ToolBox Icon

    [DesignerCategory("code")]
    [DesignerAttribute(typeof(SevenSegmentIntegerDesigner))]
    [Editor(typeof(SevenSegmentIntegerUITypeEditor), typeof(UITypeEditor))]
    [DefaultProperty("Name"), DefaultEvent("ValueChanged")]
    [Description("SevenSegmentInteger")]
    [System.Drawing.ToolboxBitmap(typeof(ToolboxBitmaps.Access), "SevenSegmentInteger.bmp")]
    #endregion

    public class SevenSegmentInteger : SevenSegmentBase
    {
        private License m_License;

        // Value
        private ValueLong m_Value;

        // Digit
        private Types.LeadingStyle m_DigitLeadingStyle;
        private int m_DigitCount;

        private bool m_ShowSign;

        #region Constructor/Destructor

        public SevenSegmentInteger()
            : base()
        {
            // LicenseManager.Validate throws LicenseException when no valid license is granted, so
            // construction stops before DoCreate.
            m_License = LicenseManager.Validate(typeof(SevenSegmentInteger), this);

            DoCreate();
        }

        /// <summary>
        /// The finalizer passes false; the license is still released, since that step does not
        /// check disposing.
        /// </summary>
        ~SevenSegmentInteger()
        {
            Dispose(false);
        }

        protected override void Dispose(bool disposing)
        {
            // Nulling the field makes a second Dispose call skip the license.
            if (m_License != null)
            {
                m_License.Dispose();
                m_License = null;
            }

            base.Dispose(disposing);
        }


        protected override void CreateObjects()
        {
            base.CreateObjects();

            m_Value = new ValueLong();
            AddSubClass(Value);

            // These handlers stay attached for the control's life because the Value setter copies
            // the number into this instance rather than replacing it.
            Value.Changing += new ValueLongEventHandler(OnValueBeforeChange);
            Value.Changed += new ValueLongEventHandler(OnValueChanged);
        }

        protected override void SetDefaults()
        {
            // Base defaults are set first so the values below override any they share; each
            // assignment goes through its setter and so through PropertyUpdateDefault.
            base.SetDefaults();

            //  Digit
            DigitCount = 5;
            DigitLeadingStyle = Types.LeadingStyle.Zeros;
            ShowSign = true;

            Outline.Thickness = 3;
            Outline.Color = Color.Black;
        }

        #endregion Constructor/Destructor

        #region AutoSize

        protected override Size DefaultSize
        {
            get
            {
                return new Size(108, 31);
            }
        }

        /// <summary>
        /// Example: DigitCount 5 with ShowSign gives 6 cells. For a 16 by 29 glyph and DigitSpacing
        /// 2, the width is (16+2+1)*6-2 = 112 and the height 30, since the last cell has no
        /// trailing gap.
        /// </summary>
        protected override Size CalculateAutoSize(int innerWidth, int innerHeight)
        {
            int digitCount;

            if (ShowSign)
                digitCount = DigitCount + 1;
            else
                digitCount = DigitCount;

            // The size of a zero glyph without decimal point stands for every cell, the sign cell
            // included.
            Size size = ((ISegment7)Segment).GetRequiredSize(Types.Segment7Character.ZeroNoDP);

            return new Size((size.Width + DigitSpacing + 1) * digitCount - DigitSpacing, size.Height + 1);
        }

        #endregion AutoSize

        #region PropertyChanged

        /// <summary>
        /// Changes that alter the cell count, the spacing or the glyph size trigger DoAutoSize; the
        /// base hook runs afterwards for every change.
        /// </summary>
        protected override void PropertyChangedHook(object sender, string propertyName)
        {
            if (sender == this)
            {
                if (propertyName == "DigitSpacing")
                {
                    DoAutoSize();
                }

                if (propertyName == "DigitCount")
                {
                    DoAutoSize();
                }

                if (propertyName == "ShowSign")
                {
                    DoAutoSize();
                }
            }

            if (sender == Segment)
            {
                if (propertyName == "Size")
                {
                    DoAutoSize();
                }
            }

            base.PropertyChangedHook(sender, propertyName);
        }

        #endregion Property Changed

        #region Property Serialization

        #region Events



        /// <summary>
        /// The method-targeted Synchronized attribute makes the event's add and remove accessors
        /// lock on the instance while subscribing.
        /// </summary>
        [Category("Solvonex")]
        [method: MethodImpl(MethodImplOptions.Synchronized)]
        public event ValueLongEventHandler ValueChanged;

        [Category("Solvonex")]
        [method: MethodImpl(MethodImplOptions.Synchronized)]
        public event ValueLongEventHandler ValueBeforeChange;

        #endregion 

        #region Value

        /// <summary>
        /// The designer finds ShouldSerializeX and ResetX by name; for Value both defer to the
        /// ValueLong's own serialization state.
        /// </summary>
        private bool ShouldSerializeValue()
        {
            return ((ISubClassBase)Value).ShouldSerialize();
        }

        private void ResetValue()
        {
            ((ISubClassBase)Value).ResetToDefault();
        }

        #endregion Value

        #region DigitLeadingStyle

        /// <summary>
        /// PropertyShouldSerialize and PropertyReset are keyed by the same name each setter passes
        /// to PropertyUpdateDefault.
        /// </summary>
        private bool ShouldSerializeDigitLeadingStyle()
        {
            return PropertyShouldSerialize("DigitLeadingStyle");
        }

        private void ResetDigitLeadingStyle()
        {
            PropertyReset("DigitLeadingStyle");
        }

        #endregion DigitLeadingStyle

        #region DigitCount

        private bool ShouldSerializeDigitCount()
        {
            return PropertyShouldSerialize("DigitCount");
        }

        private void ResetDigitCount()
        {
            PropertyReset("DigitCount");
        }

        #endregion DigitCount

        #region ShowSign

        private bool ShouldSerializeShowSign()
        {
            return PropertyShouldSerialize("ShowSign");
        }

        private void ResetShowSign()
        {
            PropertyReset("ShowSign");
        }

        #endregion ShowSign

        #endregion Property Serialization

        #region Value

        [Category("Solvonex"), DesignerSerializationVisibility(DesignerSerializationVisibility.Content), Description("")]
        public ValueLong Value
        {
            get { return m_Value; }
            // Copies only the number, so m_Value keeps its identity and the handlers hooked in
            // CreateObjects.
            set { m_Value.AsLong = value.AsLong; }
        }

        #endregion Value

        #region DigtLeadingStyle

        /// <summary>
        /// RefreshProperties.All makes the property grid re-read every property after this one
        /// changes.
        /// </summary>
        [RefreshProperties(RefreshProperties.All),
		Category("Solvonex"),
		Description("Specifies the style of the leading digit character. The leading character can be a space or zero.")]
        public Types.LeadingStyle DigitLeadingStyle
        {
            get { return m_DigitLeadingStyle; }
            set
            {
                // The incoming value is recorded before the equality test, so it is recorded even
                // when nothing changes.
                PropertyUpdateDefault("DigitLeadingStyle", value);

                if (DigitLeadingStyle != value)
                {
                    m_DigitLeadingStyle = value;
                    DoPropertyChange(this, "DigitLeadingStyle");
                }
            }
        }

        #endregion DigitLeadingStyle

        #region DigitCount

        [RefreshProperties(RefreshProperties.All),
		Category("Solvonex"),
		Description("Specifies the number of digits to display.")]
        public int DigitCount
        {
            get { return m_DigitCount; }
            set
            {
                PropertyUpdateDefault("DigitCount", value);

                // Outside loading, a count below 1 is refused through ThrowStreamingSafeException.
                // While loading, a stored 0 for example falls through and is clamped to 1.
                if (value < 1 && !Loading)
                    ThrowStreamingSafeException("DigitCount value must be 1 or greater.");

                if (value < 1)
                    value = 1;

                // Only a real change reaches DoPropertyChange, whose name PropertyChangedHook
                // matches to resize.
                if (DigitCount != value)
                {
                    m_DigitCount = value;
                    DoPropertyChange(this, "DigitCount");
                }
            }
        }

        #endregion DigitCount

        #region ShowSign

        [RefreshProperties(RefreshProperties.All),
		Category("Solvonex"),
		Description("Specifies if the value's positive or negative sign will be shown.")]
        public bool ShowSign
        {
            get { return m_ShowSign; }
            set
            {
                PropertyUpdateDefault("ShowSign", value);

                if (ShowSign != value)
                {
                    m_ShowSign = value;
                    DoPropertyChange(this, "ShowSign");
                }
            }
        }

        #endregion ShowSign

        #region Event Hooks

        private void OnValueChanged(object sender, ValueLongEventArgs e)
        {
            // Re-raised with the control as sender in place of the ValueLong; nothing happens
            // without subscribers.
            if (ValueChanged != null)
                ValueChanged(this, e);
        }

        private void OnValueBeforeChange(object sender, ValueLongEventArgs e)
        {
            if (ValueBeforeChange != null)
                ValueBeforeChange(this, e);
        }

        #endregion Event Hooks

        #region Paint

        protected override void DoPaint(PaintArgs p)
        {
            int i, width, left;
            string s;
            int digitCount;
            bool lessMore;

            p.Graphics.SmoothingMode = SmoothingMode.AntiAlias;

            ((IOutline)Outline).Draw(p);

            if (ShowSign)
                digitCount = DigitCount + 1;
            else
                digitCount = DigitCount;

            // Example: with DigitCount 5, the value -123456 has 6 digits, so every digit cell
            // shows '<'; 123456 would show '>'. The sign cell is drawn as usual.
            lessMore = Math.Abs(Value.AsLong).ToString().Length > DigitCount;	// Determine if to display "<" or ">"

            // Example: p.Width 108, 6 cells and DigitSpacing 2 give a width of (108-10)/6 = 16 by
            // integer division. They give a left of (108-6*18+2)/2 = 1, which centres the
            // 106-pixel row.
            width = ((int)p.Width - DigitSpacing * (digitCount - 1)) / digitCount;
            left = ((int)p.Width - digitCount * (width + DigitSpacing) + DigitSpacing) / 2;

            // When not overflowing, the loop reads s[0] to s[DigitCount-1], so the formatted
            // string must have at least DigitCount characters.
            s = Classes.TextFormatInteger.ToString(Math.Abs(Value.AsLong), TextFormatIntegerStyle.Decimal, DigitCount, DigitLeadingStyle);
            p.Color = Segment.ColorOn;
            p.Left = left;
            // p.Width becomes the cell width here, which is why width and left were computed from
            // it first.
            p.Width = width;
            if (ShowSign)
            {
                // Zero counts as non-negative and gets '+'.
                if (Value.AsLong < 0)
                    ((ISegment7)Segment).Draw(p, Segment.ConvertChar('-'));
                else
                    ((ISegment7)Segment).Draw(p, Segment.ConvertChar('+'));

                p.OffsetX(width + DigitSpacing);
            }
            for (i = 0; i < DigitCount; i++)
            {
                if (lessMore)
                {
                    // Draw "<" or ">"
                    if (Value.AsLong < 0)
                        ((ISegment7)Segment).Draw(p, Segment.ConvertChar('<'));
                    else
                        ((ISegment7)Segment).Draw(p, Segment.ConvertChar('>'));
                }
                else
                    ((ISegment7)Segment).Draw(p, Segment.ConvertChar(s[i])); 

                // Steps one cell plus the gap to the right for the next character.
                p.OffsetX(width + DigitSpacing);
            }
        }
        #endregion Paint
    }
}
