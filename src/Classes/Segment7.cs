using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using Solvonex.Types;

namespace Solvonex.Classes
{
    /// <summary>
    /// What a seven-segment control asks of its segments
    /// </summary>
    public interface ISegment7
    {
        Size GetRequiredSize(Segment7Character character);
        void Draw(PaintArgs p, Segment7Character character);
    }

    /// <summary>
    /// The segments of a seven-segment digit: their size, the gap between them, and their colours when on and off.
    /// </summary>
    /// <remarks>
    /// Segments a (top), b (top right), c (bottom right), d (bottom), e (bottom left), f (top left), g (middle), and
    /// the decimal point at the bottom right. A digit at its required size has a margin of one pixel around it.
    /// </remarks>
    [Description("")]
    [DefaultProperty("ColorOn")]
    public class Segment7 : SubClassBase, ISegment7
    {
        #region Variables

        /// <summary>
        /// Margin is in pixels at the required size and grows with the digit when drawn.
        /// </summary>
        private const int Margin = 1;
        /// <summary>
        /// DP is bit 7 of a Lit entry, the decimal point.
        /// </summary>
        private const int DP = 128;

        // The lit segments of each character, in the order of Segment7Character: bit 0 a ... bit 6 g, bit 7 the decimal point
        private static readonly int[] Lit =
        {
            63, 6, 91, 79, 102, 109, 125, 7, 127, 111,
            63 | DP, 6 | DP, 91 | DP, 79 | DP, 102 | DP, 109 | DP, 125 | DP, 7 | DP, 127 | DP, 111 | DP,
            119, 124, 57, 94, 121, 113,
            64, 0, 88, 76
        };

        private int m_Size;
        private int m_Separation;
        private Color m_ColorOn;
        private Color m_ColorOff;
        private bool m_ColorOffAuto;
        private bool m_ShowOffSegments;

        #endregion

        #region Constructors

        public Segment7()
        {
            DoCreate();
        }

        protected override void SetDefaults()
        {
            base.SetDefaults();

            Size = 2;
            Separation = 1;
            ColorOn = Color.Lime;
            // This matches what ColorOffAuto derives from the default ColorOn, so turning
            // ColorOffAuto off keeps the same look.
            ColorOff = PaintArgs.ToOffColor(Color.Lime);
            ColorOffAuto = true;
            ShowOffSegments = true;
        }

        #endregion

        #region Properties

        #region Size
        /// <summary>
        /// The designer finds ShouldSerialize and Reset methods by the property's name, so they
        /// must be renamed with it.
        /// </summary>
        private bool ShouldSerializeSize() { return PropertyShouldSerialize("Size"); }
        private void ResetSize() { PropertyReset("Size"); }
        [Description("The size of the segments: their thickness is Size + 1 pixels."), RefreshProperties(RefreshProperties.All)]
        public int Size
        {
            get { return m_Size; }
            set
            {
                PropertyUpdateDefault("Size", value);
                if (m_Size != value)
                {
                    m_Size = value;
                    DoPropertyChange(this, "Size");
                }
            }
        }
        #endregion

        #region Separation
        private bool ShouldSerializeSeparation() { return PropertyShouldSerialize("Separation"); }
        private void ResetSeparation() { PropertyReset("Separation"); }
        [Description("The gap between neighbouring segments, in pixels."), RefreshProperties(RefreshProperties.All)]
        public int Separation
        {
            get { return m_Separation; }
            set
            {
                PropertyUpdateDefault("Separation", value);
                if (m_Separation != value)
                {
                    m_Separation = value;
                    DoPropertyChange(this, "Separation");
                }
            }
        }
        #endregion

        #region ColorOn
        private bool ShouldSerializeColorOn() { return PropertyShouldSerialize("ColorOn"); }
        private void ResetColorOn() { PropertyReset("ColorOn"); }
        [Description("The colour of a lit segment."), RefreshProperties(RefreshProperties.All)]
        public Color ColorOn
        {
            get { return m_ColorOn; }
            set
            {
                PropertyUpdateDefault("ColorOn", value);
                if (m_ColorOn != value)
                {
                    m_ColorOn = value;
                    DoPropertyChange(this, "ColorOn");
                }
            }
        }
        #endregion

        #region ColorOff
        private bool ShouldSerializeColorOff() { return PropertyShouldSerialize("ColorOff"); }
        private void ResetColorOff() { PropertyReset("ColorOff"); }
        [Description("The colour of a segment that is off, when ColorOffAuto is false."), RefreshProperties(RefreshProperties.All)]
        public Color ColorOff
        {
            get { return m_ColorOff; }
            set
            {
                PropertyUpdateDefault("ColorOff", value);
                if (m_ColorOff != value)
                {
                    m_ColorOff = value;
                    DoPropertyChange(this, "ColorOff");
                }
            }
        }
        #endregion

        #region ColorOffAuto
        private bool ShouldSerializeColorOffAuto() { return PropertyShouldSerialize("ColorOffAuto"); }
        private void ResetColorOffAuto() { PropertyReset("ColorOffAuto"); }
        [Description("Draws the segments that are off in a dark shade of ColorOn rather than in ColorOff."), RefreshProperties(RefreshProperties.All)]
        public bool ColorOffAuto
        {
            get { return m_ColorOffAuto; }
            set
            {
                PropertyUpdateDefault("ColorOffAuto", value);
                if (m_ColorOffAuto != value)
                {
                    m_ColorOffAuto = value;
                    DoPropertyChange(this, "ColorOffAuto");
                }
            }
        }
        #endregion

        #region ShowOffSegments
        private bool ShouldSerializeShowOffSegments() { return PropertyShouldSerialize("ShowOffSegments"); }
        private void ResetShowOffSegments() { PropertyReset("ShowOffSegments"); }
        [Description("Draws the segments that are off, in the off colour."), RefreshProperties(RefreshProperties.All)]
        public bool ShowOffSegments
        {
            get { return m_ShowOffSegments; }
            set
            {
                PropertyUpdateDefault("ShowOffSegments", value);
                if (m_ShowOffSegments != value)
                {
                    m_ShowOffSegments = value;
                    DoPropertyChange(this, "ShowOffSegments");
                }
            }
        }
        #endregion

        #endregion

        #region Characters

        /// <summary>
        /// The character that shows c: digits, hexadecimal letters, minus, the over-range marks and the period;
        /// anything else (a space, a plus sign) is blank
        /// </summary>
        public Segment7Character ConvertChar(char c)
        {
            if (c >= '0' && c <= '9')
                return (Segment7Character)(c - '0');
            // Relies on LetterA to LetterF following each other in Segment7Character, as the
            // digits rely on the first ten characters being 0 to 9 in order.
            if (c >= 'A' && c <= 'F')
                return Segment7Character.LetterA + (c - 'A');
            if (c >= 'a' && c <= 'f')
                return Segment7Character.LetterA + (c - 'a');
            switch (c)
            {
                case '-': return Segment7Character.Minus;
                case '<': return Segment7Character.LessThan;
                case '>': return Segment7Character.GreaterThan;
                // A period maps to the single-dot separator.
                case '.': return Segment7Character.Seperator3;
                default: return Segment7Character.Blank;
            }
        }

        private static bool IsSeparator(Segment7Character character)
        {
            return character == Segment7Character.Seperator0 || character == Segment7Character.Seperator3;
        }

        #endregion

        #region Sizes

        /// <summary>
        /// Size 0 still gives segments one pixel thick.
        /// </summary>
        private int Thickness { get { return Size + 1; } }

        // The distance between the corners where the segments meet, across and down each half
        private int Length { get { return 4 * Size + 2 * Separation; } }

        /// <summary>
        /// Two lengths, one thickness for the outer halves of the top and bottom segments, and both
        /// margins. With the defaults: 2 * 10 + 3 + 2 = 25.
        /// </summary>
        private int DigitHeight { get { return 2 * Length + Thickness + 2 * Margin; } }

        /// <summary>
        /// The size a character needs: a digit is segment length plus thickness plus margins wide, a digit with
        /// a decimal point is wider by the point, a separator is one thickness plus margins wide
        /// </summary>
        public Size GetRequiredSize(Segment7Character character)
        {
            // Separators return here, before the Lit lookup, as they also do in Draw. Example with
            // the defaults, Size 2 and Separation 1: a separator is 3 + 2 = 5 wide and 25 high.
            if (IsSeparator(character))
                return new Size(Thickness + 2 * Margin, DigitHeight);

            // Example with the defaults: 10 + 3 + 2 = 15 wide, or 18 with a decimal point.
            int width = Length + Thickness + 2 * Margin;
            if ((Lit[(int)character] & DP) != 0)
                width += Thickness;
            return new Size(width, DigitHeight);
        }

        #endregion

        #region Draw

        private Color OffColor
        {
            // Worked out on each draw, so the automatic off colour follows changes to ColorOn.
            get { return ColorOffAuto ? PaintArgs.ToOffColor(ColorOn) : ColorOff; }
        }

        /// <summary>
        /// Draws the character into the draw rectangle, stretched to fill it; the segments' thickness, gap and
        /// margin grow with the rectangle's size against the required size
        /// </summary>
        public void Draw(PaintArgs p, Segment7Character character)
        {
            RectangleF r = p.DrawRectangle;
            Size required = GetRequiredSize(character);
            // Nothing is drawn into an empty or inverted rectangle.
            if (r.Width <= 0 || r.Height <= 0)
                return;

            // k scales the required size to the rectangle. A separator is scaled by height alone,
            // since its width holds only a dot. Example: required 15 by 25 in a 30 by 75 rectangle
            // gives k = min(3, 2) = 2, so segments 6 thick.
            float k = r.Height / required.Height;
            if (!IsSeparator(character))
                k = Math.Min(k, r.Width / required.Width);
            float t = Thickness * k;
            float m = Margin * k;
            float top = r.Top + m;
            float bottom = r.Bottom - m;
            // y0, y1 and y2 are the centre lines of the top, middle and bottom segments, so the
            // segments' outer edges meet the margin.
            float y0 = top + t / 2;
            float y2 = bottom - t / 2;
            float y1 = (y0 + y2) / 2;

            if (IsSeparator(character))
            {
                // The dot is kept no wider than the rectangle, which k does not limit for a
                // separator.
                float d = Math.Min(t, r.Width);
                float x = r.Left + r.Width / 2;
                // Seperator0 shows two dots centred in the upper and lower halves; the other
                // separator shows one dot on the bottom line.
                if (character == Segment7Character.Seperator0)
                {
                    DrawDot(p, ColorOn, x, (y0 + y1) / 2, d);
                    DrawDot(p, ColorOn, x, (y1 + y2) / 2, d);
                }
                else
                    DrawDot(p, ColorOn, x, y2, d);
                return;
            }

            int lit = Lit[(int)character];
            // A decimal point takes a strip one thickness wide at the right, and the digit is
            // drawn to its left.
            float digitRight = r.Right - ((lit & DP) != 0 ? t : 0);
            float x0 = r.Left + m + t / 2;
            float x1 = digitRight - m - t / 2;
            // The gap scales with k like the thickness and the margin.
            float gap = Separation * k;

            // Neighbouring segments share corner points; DrawSegment pulls each one back from its
            // corners by the gap.
            DrawSegment(p, lit, 0, x0, y0, x1, y0, t, gap);	// a
            DrawSegment(p, lit, 1, x1, y0, x1, y1, t, gap);	// b
            DrawSegment(p, lit, 2, x1, y1, x1, y2, t, gap);	// c
            DrawSegment(p, lit, 3, x0, y2, x1, y2, t, gap);	// d
            DrawSegment(p, lit, 4, x0, y1, x0, y2, t, gap);	// e
            DrawSegment(p, lit, 5, x0, y0, x0, y1, t, gap);	// f
            DrawSegment(p, lit, 6, x0, y1, x1, y1, t, gap);	// g

            if ((lit & DP) != 0)
                DrawDot(p, ColorOn, r.Right - t / 2, y2, t);
        }

        // One segment as a hexagon pointed at both ends, from corner (xa, ya) to corner (xb, yb), shortened by the gap
        private void DrawSegment(PaintArgs p, int lit, int bit, float xa, float ya, float xb, float yb, float t, float gap)
        {
            // Bits follow Lit: bit 0 is a through bit 6 g.
            bool on = (lit & (1 << bit)) != 0;
            // An off segment is drawn only when ShowOffSegments is set.
            if (!on && !ShowOffSegments)
                return;

            float h = t / 2;
            PointF[] points;
            // A segment is horizontal when its ends share a y; a vertical one uses xa only, as
            // both ends share an x. Example: t 3, gap 1, from x 10 to 30 gives tips at 11 and 29
            // and flat edges from 12.5 to 27.5.
            if (ya == yb)
            {
                xa += gap;
                xb -= gap;
                points = new PointF[] { new PointF(xa, ya), new PointF(xa + h, ya - h), new PointF(xb - h, ya - h),
                    new PointF(xb, ya), new PointF(xb - h, ya + h), new PointF(xa + h, ya + h) };
            }
            else
            {
                ya += gap;
                yb -= gap;
                points = new PointF[] { new PointF(xa, ya), new PointF(xa + h, ya + h), new PointF(xa + h, yb - h),
                    new PointF(xa, yb), new PointF(xa - h, yb - h), new PointF(xa - h, ya + h) };
            }
            p.Graphics.FillPolygon(p.Brush(on ? ColorOn : OffColor), points);
        }

        private static void DrawDot(PaintArgs p, Color color, float x, float y, float d)
        {
            p.Graphics.FillEllipse(p.Brush(color), x - d / 2, y - d / 2, d, d);
        }

        #endregion
    }
}
