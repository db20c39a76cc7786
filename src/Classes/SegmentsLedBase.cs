/*
 * Holds the size, spacing, shape and colour settings that the bar and spiral segment classes
 * share. It also turns a segment's lit or unlit state into the colour to paint it in. Each setter
 * first passes the value to the SubClassBase defaults bookkeeping. Only if the value differs does
 * it store the value and report the change, and that report is dropped while the object is being
 * created or its defaults set. The ShouldSerialize and Reset pairs let the designer ask whether a
 * property differs from its default, and restore it.
 */
using System.ComponentModel;
using System.Drawing;
using Solvonex.Types;

namespace Solvonex.Classes
{
    /// <summary>
    /// What the segments of a led bar and of a led spiral share: their size, spacing, shape and colour
    /// </summary>
    public abstract class SegmentsLedBase : SubClassBase
    {
        #region Variables

        /// <summary>
        /// Neither shown subclass paints with this field: their Draw methods take the colour from
        /// the paint arguments.
        /// </summary>
        private Color m_Color;
        private bool m_ShowOffSegments;
        /// <summary>
        /// Circular makes the bar fill an ellipse and the spiral an arc band. Any other value gives
        /// straight-edged segments.
        /// </summary>
        private SegmentsLedStyle m_Style;
        private int m_Thickness;
        /// <summary>
        /// Counted only between segments, so a bar of n segments holds n − 1 of these gaps.
        /// </summary>
        private int m_Separation;
        private int m_Width;

        #endregion
        #region Properties

        #region Color
        private bool ShouldSerializeColor() { return PropertyShouldSerialize("Color"); }
        private void ResetColor() { PropertyReset("Color"); }
        [Description("The colour of a lit segment outside the colour sections."), RefreshProperties(RefreshProperties.All)]
        public Color Color
        {
            get { return m_Color; }
            set
            {
                // Passes the value together with a flag telling whether the object is being
                // created or its defaults set. It runs even when nothing changes.
                PropertyUpdateDefault("Color", value);
                if (m_Color != value)
                {
                    m_Color = value;
                    // Silent while Creating or SettingDefaults is true. Otherwise the change goes
                    // to the owning control, if one is set.
                    DoPropertyChange(this, "Color");
                }
            }
        }

        #endregion
        #region ShowOffSegments
        private bool ShouldSerializeShowOffSegments() { return PropertyShouldSerialize("ShowOffSegments"); }
        private void ResetShowOffSegments() { PropertyReset("ShowOffSegments"); }
        [Description("Draws the segments that are not lit in a dark shade of their colour."), RefreshProperties(RefreshProperties.All)]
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
        #region Style
        private bool ShouldSerializeStyle() { return PropertyShouldSerialize("Style"); }
        private void ResetStyle() { PropertyReset("Style"); }
        [Description("The shape of each segment."), RefreshProperties(RefreshProperties.All)]
        public SegmentsLedStyle Style
        {
            get { return m_Style; }
            set
            {
                PropertyUpdateDefault("Style", value);
                if (m_Style != value)
                {
                    m_Style = value;
                    DoPropertyChange(this, "Style");
                }
            }
        }

        #endregion
        #region Thickness
        private bool ShouldSerializeThickness() { return PropertyShouldSerialize("Thickness"); }
        private void ResetThickness() { PropertyReset("Thickness"); }
        [Description("The size of each segment along the bar or the spiral, in pixels."), RefreshProperties(RefreshProperties.All)]
        public int Thickness
        {
            get { return m_Thickness; }
            set
            {
                // On a bar this is a segment's height, and RequiredSize steps by Thickness +
                // Separation per segment.
                PropertyUpdateDefault("Thickness", value);
                if (m_Thickness != value)
                {
                    m_Thickness = value;
                    DoPropertyChange(this, "Thickness");
                }
            }
        }

        #endregion
        #region Separation
        private bool ShouldSerializeSeparation() { return PropertyShouldSerialize("Separation"); }
        private void ResetSeparation() { PropertyReset("Separation"); }
        [Description("The gap between two segments, in pixels."), RefreshProperties(RefreshProperties.All)]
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
        #region Width
        private bool ShouldSerializeWidth() { return PropertyShouldSerialize("Width"); }
        private void ResetWidth() { PropertyReset("Width"); }
        [Description("The size of each segment across the bar, or outwards from the spiral's inner radius, in pixels."), RefreshProperties(RefreshProperties.All)]
        public int Width
        {
            get { return m_Width; }
            set
            {
                // Gives a bar its width, and sets a spiral segment's outer radius at innerRadius +
                // Width.
                PropertyUpdateDefault("Width", value);
                if (m_Width != value)
                {
                    m_Width = value;
                    DoPropertyChange(this, "Width");
                }
            }
        }

        #endregion

        #endregion
        #region Methods

        /// <summary>
        /// The colour a segment of the given colour is drawn in: the colour when lit, else a dark shade of it,
        /// or none when off segments are not shown
        /// </summary>
        protected Color GetStateColor(Color color, bool value)
        {
            if (value)
            {
                return color;
            }
            // Color.Empty is what both Draw methods test to skip a segment entirely. With
            // ShowOffSegments true, an unlit red segment is drawn in ToOffColor(red) instead.
            return ShowOffSegments ? PaintArgs.ToOffColor(color) : Color.Empty;
        }


        #endregion
    }
}
