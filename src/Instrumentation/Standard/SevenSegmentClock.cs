/*
 * Seven-segment clock control that paints a time as groups of digits separated by colons. It holds
 * one ValueDateTime, re-raises its change notifications as its own events, and keeps flags for
 * which of hours, minutes, seconds and milliseconds appear, plus a 12- or 24-hour style.
 * UpdateCharacterCounts turns those flags into digit and colon counts, which both
 * CalculateAutoSize and DoPaint use. Auto size grows the control to fit glyphs sized by Segment,
 * while painting shrinks the glyphs to fit the current width. PropertyChangedHook runs auto size
 * again whenever a setting that changes the counts, spacing or glyph size changes.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Globalization;
using System.Windows.Forms;
using Solvonex.Classes;
using Solvonex.Delegates;
using Solvonex.Design;
using Solvonex.Design.Components;
using Solvonex.Types;

namespace Solvonex.Instrumentation.Standard {
    /// <summary>
    /// Construction validates a license with this provider, and the Designer attribute ties the
    /// control to SevenSegmentClockDesigner.
    /// </summary>
    [LicenseProvider(typeof(SolvonexLicenseProviderStd))]
    [Description("SevenSegmentClock")]
    [ToolboxBitmap(typeof(ToolboxBitmaps.Access), "SevenSegmentClock.bmp")]
    [DefaultEvent("ValueChanged")]
    [DefaultProperty("Name")]
    [Designer(typeof(SevenSegmentClockDesigner))]
    [Editor(typeof(SevenSegmentClockUITypeEditor), typeof(System.Drawing.Design.UITypeEditor))]
    [DesignerCategory("code")]
    public class SevenSegmentClock : SevenSegmentBase {
        #region Private Members
        /// <summary>
        /// Held from construction until Dispose releases it.
        /// </summary>
        private License m_License;
        private ValueDateTime m_Value;
        private bool m_ShowHours;
        private bool m_ShowMinutes;
        private bool m_ShowSeconds;
        private bool m_ShowMilliseconds;
        /// <summary>
        /// Set by UpdateCharacterCounts: the number of digit slots and colon slots across the
        /// visible groups.
        /// </summary>
        private int m_CharCount;
        private int m_ColonCount;
        private ClockHourStyle m_HourStyle;
        /// <summary>
        /// Glyph widths computed in DoPaint and read by DrawBlock during the same paint.
        /// </summary>
        private int m_DigitWidth;
        private int m_ColonWidth;
        #endregion

        #region Constructor / Destructor
        /// <summary>
        /// LicenseManager.Validate throws a LicenseException when no valid license is found, so
        /// DoCreate is never reached without one.
        /// </summary>
        public SevenSegmentClock() {
            m_License = LicenseManager.Validate(typeof(SevenSegmentClock), this);
            DoCreate();
        }

        /// <summary>
        /// The finalizer releases the license through the same Dispose path, with disposing false.
        /// </summary>
        ~SevenSegmentClock() {
            Dispose(false);
        }
        #endregion

        #region Public Methods
        /// <summary>
        /// The license is released whatever the value of disposing, and setting it to null makes a
        /// second call, such as the finalizer after an explicit Dispose, skip it.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if (m_License != null) {
                m_License.Dispose();
                m_License = null;
            }
            base.Dispose(disposing);
        }
        #endregion

        #region Protected Methods
        /// <summary>
        /// One ValueDateTime is created here and kept for the control's life; the Value setter
        /// copies into it rather than replacing it, so these handlers stay attached.
        /// </summary>
        protected override void CreateObjects() {
            base.CreateObjects();
            m_Value = new ValueDateTime();
            AddSubClass(Value);
            Value.Changing += OnValueBeforeChange;
            Value.Changed += OnValueChanged;
        }

        protected override void SetDefaults() {
            base.SetDefaults();
            ShowHours = true;
            ShowMinutes = true;
            ShowSeconds = true;
            ShowMilliseconds = false;
            HourStyle = ClockHourStyle.Hours12;
            Outline.Thickness = 3;
            Outline.Color = Color.Black;
        }

        protected override Size DefaultSize {
            get { return new Size(126, 31); }
        }

        /// <summary>
        /// Width gives each digit and colon its glyph width plus DigitSpacing plus 1, less one
        /// trailing spacing. For example, 6 digits 10 wide, 2 colons 2 wide and spacing 2 give 13*6
        /// + 5*2 - 2 = 86. Height is the digit height plus 1.
        /// </summary>
        protected override Size CalculateAutoSize(int innerWidth, int innerHeight) {
            UpdateCharacterCounts();
            var digitSize = ((ISegment7)Segment).GetRequiredSize(Segment7Character.Number0);
            var colonSize = ((ISegment7)Segment).GetRequiredSize(Segment7Character.Seperator0);
            return new Size((digitSize.Width + DigitSpacing + 1) * m_CharCount + (colonSize.Width + DigitSpacing + 1) * m_ColonCount - DigitSpacing, digitSize.Height + 1);
        }

        /// <summary>
        /// Only changes that alter the counts, the spacing or the glyph size resize the control;
        /// HourStyle keeps two hour digits in either style, so it does not.
        /// </summary>
        protected override void PropertyChangedHook(object sender, string propertyName) {
            if (sender == this && propertyName == "DigitSpacing") {
                DoAutoSize();
            }

            if (sender == this && propertyName == "ShowHours") {
                DoAutoSize();
            }

            if (sender == this && propertyName == "ShowMinutes") {
                DoAutoSize();
            }

            if (sender == this && propertyName == "ShowSeconds") {
                DoAutoSize();
            }

            if (sender == this && propertyName == "ShowMilliseconds") {
                DoAutoSize();
            }

            if (sender == Segment && propertyName == "Size") {
                DoAutoSize();
            }
            base.PropertyChangedHook(sender, propertyName);
        }
        #endregion

        #region Private Methods
        /// <summary>
        /// ShouldSerializeX and ResetX pairs are found by name through the designer's property
        /// descriptors, to decide whether a property is written out and how it is reset.
        /// </summary>
        private bool ShouldSerializeValue() {
            return ((ISubClassBase)Value).ShouldSerialize();
        }

        private void ResetValue() {
            ((ISubClassBase)Value).ResetToDefault();
        }

        private bool ShouldSerializeShowHours() {
            return PropertyShouldSerialize("ShowHours");
        }

        private void ResetShowHours() {
            PropertyReset("ShowHours");
        }

        private bool ShouldSerializeShowMinutes() {
            return PropertyShouldSerialize("ShowMinutes");
        }

        private void ResetShowMinutes() {
            PropertyReset("ShowMinutes");
        }

        private bool ShouldSerializeShowSeconds() {
            return PropertyShouldSerialize("ShowSeconds");
        }

        private void ResetShowSeconds() {
            PropertyReset("ShowSeconds");
        }

        private bool ShouldSerializeShowMilliseconds() {
            return PropertyShouldSerialize("ShowMilliseconds");
        }

        private void ResetShowMilliseconds() {
            PropertyReset("ShowMilliseconds");
        }

        private bool ShouldSerializeHourStyle() {
            return PropertyShouldSerialize("HourStyle");
        }

        private void ResetHourStyle() {
            PropertyReset("HourStyle");
        }

        /// <summary>
        /// Hours, minutes and seconds each add two digits and one group, while milliseconds add
        /// three digits and no group, because DrawBlock puts their period in a gap rather than a
        /// colon slot. Colons sit between groups, so all three groups give 6 digits and 2 colons,
        /// milliseconds alone give 3 and 0, and nothing shown gives 0 and -1, which is clamped to
        /// 0.
        /// </summary>
        private void UpdateCharacterCounts() {
            m_CharCount = 0;
            int groupCount = 0;
            if (ShowHours) {
                m_CharCount += 2;
                groupCount++;
            }

            if (ShowMinutes) {
                m_CharCount += 2;
                groupCount++;
            }

            if (ShowSeconds) {
                m_CharCount += 2;
                groupCount++;
            }

            if (ShowMilliseconds) {
                m_CharCount += 3;
            }

            m_ColonCount = groupCount - 1;
            if (m_ColonCount < 0) {
                m_ColonCount = 0;
            }
        }

        #region Events
        /// <summary>
        /// Re-raises the Value's event with this control as sender, so handlers see the clock
        /// rather than the ValueDateTime.
        /// </summary>
        private void OnValueChanged(object sender, ValueDateTimeEventArgs e) {
            if (ValueChanged != null) {
                ValueChanged(this, e);
            }
        }

        private void OnValueBeforeChange(object sender, ValueDateTimeEventArgs e) {
            if (ValueBeforeChange != null) {
                ValueBeforeChange(this, e);
            }
        }
        #endregion
        #endregion

        #region Painting

        /// <summary>
        /// Draws one zero-padded field starting at p.Left and leaves p.Left just past its last
        /// digit. A period comes first when NeedsPeriod is set, otherwise a colon when NeedsColon
        /// is set. NeedsColon is set true on return, so every later field gets a colon.
        /// </summary>
        private void DrawBlock(PaintArgs p, ref bool NeedsColon, int number, int Length, bool NeedsPeriod) {
            Segment7Character character;
            if (NeedsPeriod) {
                character = Segment7Character.Seperator3; // Period
                p.Width = m_ColonWidth;
                // The period is centred in the DigitSpacing gap to the left of the current
                // position, and p.Left is restored afterwards, so the period takes no slot of its
                // own.
                p.Left = p.Left - DigitSpacing / 2 - p.Width / 2;
                ((ISegment7)Segment).Draw(p, character);
                p.Left = p.Left + DigitSpacing / 2 + p.Width / 2;
            } else if (NeedsColon) {
                character = Segment7Character.Seperator0; // Vertically centered colon
                p.Width = m_ColonWidth;
                ((ISegment7)Segment).Draw(p, character);
                // A colon takes a full slot: its width plus DigitSpacing.
                p.OffsetX(m_ColonWidth + DigitSpacing);
            }

            // Left-pads with zeros to Length characters; for example, 7 with Length 2 becomes 07,
            // and 45 with Length 3 becomes 045.
            string digits = Convert.ToString(number, CultureInfo.InvariantCulture);
            for (; digits.Length < Length; digits = '0' + digits) {
            }

            // Now we've got a nicely zero padded string
            for (int i = 0; i < Length; i++) {
                // Each character is mapped through Segment.ConvertChar and drawn in a slot one
                // digit wide.
                character = Segment.ConvertChar(digits[i]);
                p.Width = m_DigitWidth;
                ((ISegment7)Segment).Draw(p, character);
                p.OffsetX(m_DigitWidth + DigitSpacing);
            }

            NeedsColon = true;
        }

        /// <summary>
        /// Draws the outline, works out glyph widths from the current width, centres the row and
        /// then draws the visible fields in the order hours, minutes, seconds, milliseconds.
        /// </summary>
        protected override void DoPaint(PaintArgs p) {
            p.Graphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
            ((IOutline)Outline).Draw(p);

            bool NeedsColon = false;

            UpdateCharacterCounts();

            // Check if anything is visible or not
            if (m_CharCount + m_ColonCount == 0) {
                // With every field hidden, only the outline is drawn; returning here also avoids
                // dividing by zero in the width formula below.
                return;
            }

            // In 12-hour style, hour 0 shows as 12, 13 to 23 show as 1 to 11, and 1 to 12 stay as
            // they are; any style other than Hours24 takes this path.
            int hour;
            if (HourStyle == ClockHourStyle.Hours24) {
                hour = Value.AsDateTime.Hour;
            } else {
                if (Value.AsDateTime.Hour > 12) {
                    hour = Value.AsDateTime.Hour - 12;
                } else {
                    if (Value.AsDateTime.Hour == 0) {
                        hour = 12;
                    } else {
                        hour = Value.AsDateTime.Hour;
                    }
                }
            }

            // Solves digits*d + colons*d/5 + spacing gaps = width for the digit width d, with a
            // colon one fifth as wide as a digit. For width 126, spacing 2, 6 digits and 2 colons:
            // (630 - 70) / 32 = 17 after integer division, which gives a colon width of 3.
            m_DigitWidth = (5 * (int)p.Width - 5 * DigitSpacing * (m_CharCount + m_ColonCount - 1)) / (5 * m_CharCount + m_ColonCount);
            m_ColonWidth = m_DigitWidth / 5;

            // Half the width left after all slots, with the trailing spacing added back, centres
            // the row; the example above gives (126 - 114 - 10 + 2) / 2 = 2.
            int leftOffset = ((int)p.Width - m_CharCount * (m_DigitWidth + DigitSpacing) - m_ColonCount * (m_ColonWidth + DigitSpacing) + DigitSpacing) / 2;

            p.Color = Segment.ColorOn;
            // Adjust for space for adjacent chars
            p.Left = leftOffset;
            if (ShowHours) {
                DrawBlock(p, ref NeedsColon, hour, 2, false);
            }

            if (ShowMinutes) {
                DrawBlock(p, ref NeedsColon, Value.AsDateTime.Minute, 2, false);
            }

            if (ShowSeconds) {
                DrawBlock(p, ref NeedsColon, Value.AsDateTime.Second, 2, false);
            }

            // Milliseconds pass NeedsPeriod, so a period rather than a colon comes before them,
            // which matches the missing colon slot in UpdateCharacterCounts.
            if (ShowMilliseconds) {
                DrawBlock(p, ref NeedsColon, Value.AsDateTime.Millisecond, 3, true);
            }
        }
        #endregion

        #region Properties
        /// <summary>The formatted time existing in the clock</summary>
        [Category("Solvonex"), Description("")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public ValueDateTime Value {
            get { return m_Value; }
            set {
                // Copies only the date-time into the existing object, so the instance wired in
                // CreateObjects stays the same; a null value throws here.
                m_Value.AsDateTime = value.AsDateTime;
            }
        }

        [RefreshProperties(RefreshProperties.All), Category("Solvonex"), Description("Specifies if the hours will be shown.")]
        public bool ShowHours {
            get { return m_ShowHours; }
            set {
                // PropertyUpdateDefault is called even when the value is unchanged, but
                // DoPropertyChange, and with it any resize in PropertyChangedHook, runs only on a
                // real change.
                PropertyUpdateDefault("ShowHours", value);
                if (ShowHours != value) {
                    m_ShowHours = value;
                    DoPropertyChange(this, "ShowHours");
                }
            }
        }

        [RefreshProperties(RefreshProperties.All), Category("Solvonex"), Description("Specifies if the minutes will be shown.")]
        public bool ShowMinutes {
            get { return m_ShowMinutes; }
            set {
                PropertyUpdateDefault("ShowMinutes", value);
                if (ShowMinutes != value) {
                    m_ShowMinutes = value;
                    DoPropertyChange(this, "ShowMinutes");
                }
            }
        }

        [RefreshProperties(RefreshProperties.All), Category("Solvonex"), Description("Specifies if the seconds will be shown.")]
        public bool ShowSeconds {
            get { return m_ShowSeconds; }
            set {
                PropertyUpdateDefault("ShowSeconds", value);
                if (ShowSeconds != value) {
                    m_ShowSeconds = value;
                    DoPropertyChange(this, "ShowSeconds");
                }
            }
        }

        [RefreshProperties(RefreshProperties.All), Category("Solvonex"), Description("Specifies if the milliseconds will be shown.")]
        public bool ShowMilliseconds {
            get { return m_ShowMilliseconds; }
            set {
                PropertyUpdateDefault("ShowMilliseconds", value);
                if (ShowMilliseconds != value) {
                    m_ShowMilliseconds = value;
                    DoPropertyChange(this, "ShowMilliseconds");
                }
            }
        }

        [RefreshProperties(RefreshProperties.All), Category("Solvonex"), Description("Specifies the clock hour style.")]
        public ClockHourStyle HourStyle {
            get { return m_HourStyle; }
            set {
                PropertyUpdateDefault("HourStyle", value);
                if (HourStyle != value) {
                    m_HourStyle = value;
                    DoPropertyChange(this, "HourStyle");
                }
            }
        }
        #endregion

        #region Events
        /// <summary>Event that is fired when the value changes</summary>
        [Category("Solvonex")]
        public event ValueDateTimeEventHandler ValueChanged;
        /// <summary>Event that is fired just before the value changes</summary>
        [Category("Solvonex")]
        public event ValueDateTimeEventHandler ValueBeforeChange;
        #endregion
    }
}
