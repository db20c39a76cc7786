using System.Drawing;

namespace Solvonex.Classes
{
    /// <summary>
    /// Lays out the segments of a bar: the bar runs up its rectangle from the bottom (from the top when reversed)
    /// and each segment is placed in turn in the paint arguments' draw rectangle.
    /// </summary>
    public class ScaleDrawSegments
    {
        #region Variables

        private Rectangle m_Rectangle;

        #endregion
        #region Properties

        /// <summary>
        /// The rectangle the bar fills
        /// </summary>
        public Rectangle Rectangle
        {
            get { return m_Rectangle; }
            set { m_Rectangle = value; }
        }

        /// <summary>
        /// The length of the bar in pixels
        /// </summary>
        public int SpanPixels
        {
            get { return m_Rectangle.Height; }
        }

        #endregion
        #region Methods

        /// <summary>
        /// Shortens the bar by the offset at both ends
        /// </summary>
        public void OffsetEnds(int offset)
        {
            // Example: Top 10, Height 100 and offset 5 give Top 15, Height 90. An offset over half
            // the height leaves a negative height.
            m_Rectangle = new Rectangle(m_Rectangle.Left, m_Rectangle.Top + offset, m_Rectangle.Width, m_Rectangle.Height - 2 * offset);
        }

        /// <summary>
        /// Sets the draw rectangle to the first segment: centred across the bar, at its bottom (its top when reversed)
        /// </summary>
        public void SetStartRectangle(PaintArgs p, float width, float thickness, bool reverse)
        {
            // Example: a bar 20 wide and a segment 10 wide put the segment 5 in from the bar's
            // left.
            float left = m_Rectangle.Left + (m_Rectangle.Width - width) / 2f;
            // Not reversed, the segment's lower edge sits on the bar's bottom edge.
            float top = reverse ? m_Rectangle.Top : m_Rectangle.Bottom - thickness;

            p.DrawRectangle = new RectangleF(left, top, width, thickness);
        }

        /// <summary>
        /// Moves the draw rectangle on to the next segment
        /// </summary>
        public void ShiftRectangle(PaintArgs p, float shift, bool reverse)
        {
            RectangleF r = p.DrawRectangle;

            // Screen y grows downward, so the next segment lies above the last unless reversed,
            // when the bar grows down from its top.
            r.Offset(0, reverse ? shift : -shift);
            // RectangleF is a struct, so the shifted copy has to be stored back.
            p.DrawRectangle = r;
        }

        #endregion
    }
}
