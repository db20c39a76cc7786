using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Design;
using System.Drawing.Drawing2D;
using Solvonex.Types;

namespace Solvonex.Classes
{
    /// <summary>
    /// The segments of a led spiral: their size, spacing, shape and colour
    /// </summary>
    [Description("")]
    [Editor(typeof(Solvonex.Design.SegmentsLedSpiralUITypeEditor), typeof(UITypeEditor))]
    public sealed class SegmentsLedSpiral : SubClassBase, ISegmentsLedSpiral
    {
        #region Variables

        private Color m_Color;
        private bool m_ShowOffSegments;
        private SegmentsLedStyle m_Style;
        private int m_Thickness;
        private int m_Separation;
        private int m_Width;

        #endregion
        #region Implements

        Color ISegmentsLedSpiral.GetStateColor(Color color, Boolean value)
        {
            return GetStateColor(color, value);
        }
        void ISegmentsLedSpiral.Draw(PaintArgs p, Boolean active, Single angle1, Single angle2, Int32 innerRadius)
        {
            Draw(p, active, angle1, angle2, innerRadius);
        }

        #endregion
        #region Constructors

        public SegmentsLedSpiral()
        {
            DoCreate();
        }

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
                PropertyUpdateDefault("Color", value);
                if (m_Color != value)
                {
                    m_Color = value;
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
        [Description("The length of each segment along the spiral, in pixels on its inner edge."), RefreshProperties(RefreshProperties.All)]
        public int Thickness
        {
            get { return m_Thickness; }
            set
            {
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
        [Description("The gap between two segments, in pixels on their inner edge."), RefreshProperties(RefreshProperties.All)]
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
        [Description("The size of each segment from the inner radius outwards, in pixels."), RefreshProperties(RefreshProperties.All)]
        public int Width
        {
            get { return m_Width; }
            set
            {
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
        private Color GetStateColor(Color color, bool value)
        {
            if (value)
            {
                return color;
            }
            return ShowOffSegments ? PaintArgs.ToOffColor(color) : Color.Empty;
        }

        /// <summary>
        /// Draws one segment in the paint arguments' colour, from angle1 to angle2 around the centre of the draw
        /// rectangle, from the inner radius out by the segment width
        /// </summary>
        public void Draw(PaintArgs p, Boolean active, Single angle1, Single angle2, Int32 innerRadius)
        {
            Color color = GetStateColor(p.Color, active);

            if (color.IsEmpty)
            {
                return;
            }
            Point center = p.CenterPoint;
            int outerRadius = innerRadius + Width;

            using (GraphicsPath path = new GraphicsPath())
            {
                if (Style == SegmentsLedStyle.Circular)
                {
                    // GDI+ measures angles clockwise on the screen; these are counter-clockwise
                    path.AddArc(p.GetRadiusRectangle(center, outerRadius), -angle1, angle1 - angle2);
                    path.AddArc(p.GetRadiusRectangle(center, innerRadius), -angle2, angle2 - angle1);
                }
                else
                {
                    path.AddPolygon(new Point[]
                    {
                        Math2.ToRotatedPoint(angle1, outerRadius, center),
                        Math2.ToRotatedPoint(angle2, outerRadius, center),
                        Math2.ToRotatedPoint(angle2, innerRadius, center),
                        Math2.ToRotatedPoint(angle1, innerRadius, center)
                    });
                }
                path.CloseFigure();
                p.Graphics.FillPath(p.Brush(color), path);
            }
        }

        #endregion
    }
}
