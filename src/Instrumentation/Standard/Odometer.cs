/*
 * Draws a rolling odometer: a row of Digits.Count columns, whose rightmost Tenths.Count columns
 * show the fractional part in their own colors. Value is a ValueDouble sub-object, and its
 * Changing and Changed events are raised again as ValueBeforeChange and ValueChanged, with the
 * odometer as sender. DoPaint scales the value by 10 to the power Tenths.Count and draws each
 * column's digit with its neighbours above and below it. It shifts them up by an amount taken from
 * the scaled value, and that roll carries leftward through trailing nines. Auto-size makes the
 * height 1.5 font heights with each column that wide, and a manual resize in auto-size mode
 * rescales the font instead.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Drawing2D;
using System.Drawing.Design;
using System.Drawing.Text;
using Solvonex.Delegates;
using Solvonex.Types;
using Solvonex.Special;
using Solvonex.Classes;

namespace Solvonex.Instrumentation.Standard
{
    [LicenseProvider(typeof(SolvonexLicenseProviderStd))]
    [Designer(typeof(Solvonex.Design.OdometerDesigner))]
    [DesignerCategory("code")]
    [DefaultProperty("Name")]
    [DefaultEvent("ValueChanged")]
    [ToolboxBitmap(typeof(ToolboxBitmaps.Access), "Odometer.bmp")]
    [Description("Odometer")]
    [Editor(typeof(Solvonex.Design.OdometerUITypeEditor), typeof(UITypeEditor))]
    public class Odometer : ControlBase
    {
        #region Private Fields

        private License m_License;

        private ValueDouble m_Value;
        private OdometerDigits m_Digits;
        private OdometerTenths m_Tenths;

        int m_LastAutoSizeHeight;

        #endregion

        public Odometer()
        {
            // Validation comes before DoCreate. LicenseManager.Validate throws LicenseException
            // when no valid license is granted, so no sub-objects are built in that case.
            m_License = LicenseManager.Validate(typeof(Odometer), this);

            DoCreate();
        }

        ~Odometer()
        {
            Dispose(false);
        }

        /// <summary>
        /// This releases the license on both dispose paths, including the one from the finalizer,
        /// and clears the field so a second call skips it.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (m_License != null)
            {
                m_License.Dispose();
                m_License = null;
            }

            base.Dispose(disposing);
        }

        #region Properties

        protected override void CreateObjects()
        {
            // The Value events are wired once here. The Value setter copies into this same object,
            // so these handlers stay attached.
            m_Value = new ValueDouble();
            AddSubClass(Value);

            m_Digits = new OdometerDigits();
            AddSubClass(Digits);

            m_Tenths = new OdometerTenths();
            AddSubClass(Tenths);

            Value.Changing += new ValueDoubleEventHandler(OnValueBeforeChange);
            Value.Changed += new ValueDoubleEventHandler(OnValueChanged);
        }

        protected override void SetDefaults()
        {
            base.SetDefaults();

            // This matches DefaultSize's height of 18, so a fixup at the default height returns
            // without rescaling the font.
            m_LastAutoSizeHeight = 18;

            Digits.Count = 5;

            Digits.BackColor1 = Color.White;
            // An empty BackColor2 and ForeColor make the digits follow the control's BackColor and
            // ForeColor, through the fallback in OdometerDigit.
            Digits.BackColor2 = Color.Empty;
            Digits.ForeColor = Color.Empty;
            Digits.BorderColor = Color.Transparent;
            Digits.BackStyle = OdometerBackStyle.Gradient;

            // The rightmost of the five columns shows tenths.
            Tenths.Count = 1;
            Tenths.BackColor1 = Color.Gray;
            Tenths.BackColor2 = Color.Empty;
            Tenths.ForeColor = Color.White;
            Tenths.BackStyle = OdometerBackStyle.Gradient;
        }

        protected override Size DefaultSize
        {
            get { return new Size(93, 18); }
        }

        protected override Size CalculateAutoSize(int innerWidth, int innerHeight)
        {
            // The height is one and a half font line heights, and each column is that wide. For
            // example, a 12-pixel line height gives a height of 18 and, with five digits, a width
            // of 90. Tenths columns are counted in Digits.Count, so they add no width.
            int newHeight = (int)(Font.GetHeight() * 1.5);
            int newWidth = (int)(Font.GetHeight() * 1.5 * Digits.Count);

            // This is recorded so ManualSizeFixup can tell this size apart from a user resize.
            m_LastAutoSizeHeight = newHeight;

            return new Size(newWidth, newHeight);
        }

        public override void LoadingEnd()
        {
            base.LoadingEnd();
            // After loading, the loaded height counts as the last auto-size height, so restoring a
            // saved size does not rescale the font.
            m_LastAutoSizeHeight = InnerRectangle.Height;
        }

        protected override void ManualSizeFixup(int innerWidth, int innerHeight)
        {
            if (AutoSize == false) return;

            // An unchanged height means the size came from CalculateAutoSize or has already been
            // fixed up.
            if (m_LastAutoSizeHeight == innerHeight) return;

            // This scales the font so the height again equals 1.5 font heights. For example, an
            // inner height of 36 with Font.Height 12 and size 9 gives 36 / 18 * 9 = 18.
            float newFontSize = innerHeight / (1.5f * Font.Height) * Font.Size;

            newFontSize = (float)System.Math.Round(newFontSize, 2);

            // Sizes of 1 or less are ignored, and both the font and the recorded height are left
            // unchanged.
            if(newFontSize > 1)
            {
                Font = new Font(Font.Name, newFontSize);
                m_LastAutoSizeHeight = innerHeight;
            }
        }

        protected override void PropertyChangedHook(object sender, string propertyName)
        {
            // The column counts and the font all feed CalculateAutoSize, so a change to any of
            // them runs auto-size again.
            if ((sender == Digits) && (propertyName == "Count"))
            {
                DoAutoSize();
            }

            if ((sender == Tenths) && (propertyName == "Count"))
            {
                DoAutoSize();
            }

            if ((sender == this) && (propertyName == "Font"))
            {
                DoAutoSize();
            }

            base.PropertyChangedHook(sender, propertyName);
        }
        #endregion

        #region Events

        [CategoryAttribute("Solvonex")]
        public event ValueDoubleEventHandler ValueChanged;
        [CategoryAttribute("Solvonex")]
        public event ValueDoubleEventHandler ValueBeforeChange;

        private bool ShouldSerializeValue()
        {
            return ((ISubClassBase)Value).ShouldSerialize();
        }

        private void ResetValue()
        {
            ((ISubClassBase)Value).ResetToDefault();
        }

        [CategoryAttribute("Solvonex"),
        Description(""),
        DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public ValueDouble Value
        {
            get { return m_Value; }
            // Only the number is copied into the existing object, so its event handlers and its
            // sub-object registration stay in place.
            set { m_Value.AsDouble = value.AsDouble; }
        }

        private bool ShouldSerializeDigits()
        {
            return ((ISubClassBase)Digits).ShouldSerialize();
        }

        private void ResetDigits()
        {
            ((ISubClassBase)Digits).ResetToDefault();
        }

        [CategoryAttribute("Solvonex"),
        Description(""),
        DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public OdometerDigits Digits
        {
            get { return m_Digits; }
        }

        private bool ShouldSerializeTenths()
        {
            return ((ISubClassBase)Tenths).ShouldSerialize();
        }

        private void ResetTenths()
        {
            ((ISubClassBase)Tenths).ResetToDefault();
        }

        [CategoryAttribute("Solvonex"),
        Description(""),
        DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public OdometerTenths Tenths
        {
            get { return m_Tenths; }
        }

        private void OnValueChanged(object sender, ValueDoubleEventArgs e)
        {
            if (ValueChanged != null)
            {
                // The event is raised again with the odometer, not the ValueDouble, as sender.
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

        #region Paint Methods

        private void DrawDigitBorders(PaintArgs p, float digitWidth)
        {
            // This outlines the whole area, then draws a separator line at the right edge of each
            // column, counting from the right. DoPaint calls it last, so the lines lie over the
            // digits.
            Pen borderPen = p.Pen(Digits.BorderColor);
            p.Graphics.DrawLine(borderPen, p.Left, p.Top, p.Right, p.Top);
            p.Graphics.DrawLine(borderPen, p.Right, p.Top, p.Right, p.Bottom);
            p.Graphics.DrawLine(borderPen, p.Right, p.Bottom, p.Left, p.Bottom);
            p.Graphics.DrawLine(borderPen, p.Left, p.Bottom, p.Left, p.Top);

            float x;
            for (int i = 0; i < Digits.Count; i++)
            {
                x = p.Right - (i * digitWidth);
                p.Graphics.DrawLine(borderPen, x, p.Top, x, p.Bottom);		
            }
        }

        private void DrawBackground(PaintArgs p, float digitWidth)
        {
            Brush drawBrush = null;

            // This narrows the area to the whole-number columns; the tenths columns on the right
            // get their own fill below.
            p.Width = p.Width - (Tenths.Count * digitWidth);

            if (Digits.BackStyle == OdometerBackStyle.Gradient)
            {
                // A vertical gradient whose sigma bell puts BackColor1 at the middle and a
                // darkened BackColor2 at the top and bottom. Any style other than Gradient or Flat
                // leaves the area unfilled.
                drawBrush = new LinearGradientBrush(p.DrawRectangle, PaintArgs.Darken1(Digits.BackColor2), Digits.BackColor1, 90);
                (drawBrush as LinearGradientBrush).SetSigmaBellShape(0.50f, 1.0f);
            }
            else if (Digits.BackStyle == OdometerBackStyle.Flat)
            {
                drawBrush = new SolidBrush(Digits.BackColor1);
            }

            if (drawBrush != null)
            {
                p.FillRectangle(drawBrush, p.DrawRectangle);
                drawBrush.Dispose();
                drawBrush = null;
            }

            // This restores the full area before the tenths block is placed.
            p.Reset();

            if (Tenths.Count > 0)
            {
                // The tenths block is the rightmost Tenths.Count columns, for example 18 pixels
                // wide for one column of width 18.
                p.Left = p.Right - (Tenths.Count * digitWidth);
                p.Width = Tenths.Count * digitWidth;

                if (Tenths.BackStyle == OdometerBackStyle.Gradient)
                {
                    drawBrush = new LinearGradientBrush(p.DrawRectangle, PaintArgs.Darken1(Tenths.BackColor2), Tenths.BackColor1, 90);
                    (drawBrush as LinearGradientBrush).SetSigmaBellShape(0.50f, 1.0f);
                }
                else if (Tenths.BackStyle == OdometerBackStyle.Flat)
                {
                    drawBrush = new SolidBrush(Tenths.BackColor1);
                }

                if (drawBrush != null)
                {
                    p.FillRectangle(drawBrush, p.DrawRectangle);
                    drawBrush.Dispose();
                }
            }
        }

        protected override void DoPaint(PaintArgs p)
        {
            // This guards the division by Digits.Count below.
            if (Digits.Count < 1) return;
            // Clipping to the draw area cuts off neighbouring digits that sit outside their
            // column's visible height.
            p.Graphics.SetClip(p.DrawRectangle);

            StringFormat drawStringFormat;
	        // For example, a 90-pixel width with five digits gives columns 18 pixels wide.
	        float digitWidth = p.Width / Digits.Count;

            string drawString;
            string upString;
            string downString;
	        int	number;


            float fontHeight = p.Graphics.MeasureString("0", Font).Height;
            // This is the vertical distance between a digit and its neighbours: half the height
            // plus half a glyph height. For example, an 18-high area with a 14-high glyph gives 9
            // + 7 = 16, which puts an unshifted neighbour just outside the clip.
            float ySpace = (p.Height / 2f) + (fontHeight / 2f);


	        DrawBackground(p, digitWidth);
            p.Reset();

            p.Graphics.TextRenderingHint = TextRenderingHint.ClearTypeGridFit;

	        drawStringFormat = StringFormat.GenericDefault;
	        drawStringFormat.Alignment = StringAlignment.Center;
	        drawStringFormat.LineAlignment = StringAlignment.Center;

	        // This moves the tenths into the integer part and truncates toward zero; for example,
	        // 129.95 with one tenths column becomes "1299".
	        string valueString = Convert.ToString((int)(Value.AsDouble * Math.Pow(10, Tenths.Count)), System.Globalization.CultureInfo.InvariantCulture);

            // This pads with zeros up to the column count, placing them after any minus sign, so
            // "1299" becomes "01299" and "-12" becomes "-0012". Longer strings are not cut, so
            // only their rightmost Digits.Count characters are drawn.
            while (valueString.Length < Digits.Count)
            {
                valueString = valueString.Insert(valueString[0] == '-' ? 1 : 0, "0");
            }

            bool shiftEnable = true;

            // The value is scaled the same way as valueString and taken as an absolute value
            // before Math2.Fraction. The result times ySpace is how far the moving columns shift
            // up.
            float fraction = (float)Math2.Fraction(Math.Abs(Value.AsDouble * Math.Pow(10, Tenths.Count)));

            for (int i = 0; i < Digits.Count; i++)
            {
                // Columns are filled from the right, with i = 0 being the last character and the
                // rightmost column.
                drawString = valueString.Substring(valueString.Length - 1 - i, 1);

                RectangleF drawRectangle = new RectangleF(p.Right - (i + 1) * digitWidth, p.Top, digitWidth, p.Height);

                // The sign of a negative value stands still before the digits
                if (drawString == "-")
                {
                    // The minus sign is drawn without any shift, and continue skips the
                    // shiftEnable update, so the sign does not stop the carry.
                    p.Graphics.DrawString(drawString, Font, p.Brush(Digits.ForeColor), drawRectangle, drawStringFormat);
                    continue;
                }

		        number = Convert.ToInt32(drawString, System.Globalization.CultureInfo.InvariantCulture);

		        // Neighbours wrap like a wheel: below 9 comes 0, and above 0 comes 9.
		        if (number == 9)
                {
			        downString = "0";
		        }
                else
                {
			        downString = Convert.ToString(number + 1, System.Globalization.CultureInfo.InvariantCulture);
		        }

		        if (number == 0)
                {
			        upString = "9";
		        }
                else
                {
			        upString = Convert.ToString(number - 1, System.Globalization.CultureInfo.InvariantCulture);
		        }

                Brush textBrush;

                // The rightmost Tenths.Count columns use the tenths text color.
                if (i >= Tenths.Count)
                {
                    textBrush = p.Brush(Digits.ForeColor);
                }
                else
                {
                    textBrush = p.Brush(Tenths.ForeColor);
                }

                float upDownOffset;
                
                // The rightmost column always moves, and each column to its left moves only while
                // every column to its right shows 9. For example, with "01299" the two 9s and the
                // 2 roll by the same amount, while the 1 and the 0 stay still.
                if(shiftEnable)
                {
                    upDownOffset = ySpace * fraction;
                }
                else
                {
                    upDownOffset = 0f;
                }

                if (number != 9) shiftEnable = false;

                // The digit moves up by the offset. Then upString is drawn one ySpace above it and
                // downString one ySpace below, so the next digit scrolls up into view.
                drawRectangle.Offset(0, -upDownOffset);
                p.Graphics.DrawString(drawString, Font, textBrush, drawRectangle, drawStringFormat);

                drawRectangle.Offset(0, -ySpace);
                p.Graphics.DrawString(upString, Font, textBrush, drawRectangle, drawStringFormat);

                drawRectangle.Offset(0, 2 * ySpace);
                p.Graphics.DrawString(downString, Font, textBrush, drawRectangle, drawStringFormat);
            }
        
            drawStringFormat.Dispose();
            // The full area is restored so the borders span the whole control.
            p.Reset();
	        DrawDigitBorders(p, digitWidth);
        }

        #endregion
    }
}
