/*
 * Sizes and draws the segments of a led bar, stacked one after another along the bar's height.
 * RequiredSize gives the space that CountDesired segments take. Draw fills a single segment in the
 * draw rectangle and colour of the paint arguments. The size, spacing, shape and off-segment rules
 * come from SegmentsLedBase.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using Solvonex.Types;

namespace Solvonex.Classes
{
    /// <summary>
    /// The segments of a led bar: their size, spacing, shape and colour
    /// </summary>
    [Description("")]
    public sealed class SegmentsLedBar : SegmentsLedBase, ISegmentsLedBar
    {
        #region Variables

        /// <summary>
        /// Read only by RequiredSize; Draw never looks at it.
        /// </summary>
        private int m_CountDesired;

        #endregion
        #region Implements

        Size ISegmentsLedBar.RequiredSize
        {
            // Segments and gaps alternate, so n segments need n − 1 gaps. For example, 10 segments
            // of Thickness 4 with Separation 2 give 10 × 6 − 2 = 58 pixels of height, and Width
            // across.
            get { return new Size(Width, CountDesired * (Thickness + Separation) - Separation); }
        }
        Color ISegmentsLedBar.GetStateColor(Color color, Boolean value)
        {
            return GetStateColor(color, value);
        }
        void ISegmentsLedBar.Draw(PaintArgs p, Boolean active)
        {
            Color color = GetStateColor(p.Color, active);

            // An empty colour means an unlit segment while ShowOffSegments is false, so nothing is
            // drawn.
            if (color.IsEmpty)
            {
                return;
            }
            if (Style == SegmentsLedStyle.Circular)
            {
                p.Graphics.FillEllipse(p.Brush(color), p.DrawRectangle);
            }
            else
            {
                p.FillRectangle(p.Brush(color), p.DrawRectangle);
            }
        }

        #endregion
        #region Constructors

        public SegmentsLedBar()
        {
            DoCreate();
        }

        #endregion
        #region Properties

        #region CountDesired
        private bool ShouldSerializeCountDesired() { return PropertyShouldSerialize("CountDesired"); }
        private void ResetCountDesired() { PropertyReset("CountDesired"); }
        [Description("The number of segments the bar is sized for."), RefreshProperties(RefreshProperties.All)]
        public int CountDesired
        {
            get { return m_CountDesired; }
            set
            {
                // Runs before the comparison, so the defaults bookkeeping sees every assignment,
                // including one that leaves the value unchanged.
                PropertyUpdateDefault("CountDesired", value);
                if (m_CountDesired != value)
                {
                    m_CountDesired = value;
                    DoPropertyChange(this, "CountDesired");
                }
            }
        }

        #endregion

        #endregion
        #region Methods

        #endregion
    }
}
