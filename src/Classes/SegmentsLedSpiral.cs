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
    public sealed class SegmentsLedSpiral : SegmentsLedBase, ISegmentsLedSpiral
    {
        #region Implements

        /// <summary>
        /// Both interface members forward to the shared members, so the colour rule and the drawing
        /// stay in one place.
        /// </summary>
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
        #region Methods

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
            // The segment is a band from the inner radius out by Width. For example, inner 40 with
            // width 10 spans radii 40 to 50.
            int outerRadius = innerRadius + Width;

            using (GraphicsPath path = new GraphicsPath())
            {
                if (Style == SegmentsLedStyle.Circular)
                {
                    // GDI+ measures angles clockwise on the screen; these are counter-clockwise
                    path.AddArc(p.GetRadiusRectangle(center, outerRadius), -angle1, angle1 - angle2);
                    // The inner arc runs back from angle2 to angle1, so the path goes out along
                    // one arc and back along the other. GDI+ joins the two arcs with a straight
                    // line.
                    path.AddArc(p.GetRadiusRectangle(center, innerRadius), -angle2, angle2 - angle1);
                }
                else
                {
                    // The corners run outer then inner in opposite order, so the edges of the
                    // quadrilateral never cross.
                    path.AddPolygon(new Point[]
                    {
                        Math2.ToRotatedPoint(angle1, outerRadius, center),
                        Math2.ToRotatedPoint(angle2, outerRadius, center),
                        Math2.ToRotatedPoint(angle2, innerRadius, center),
                        Math2.ToRotatedPoint(angle1, innerRadius, center)
                    });
                }
                // Closing adds the last straight edge, from the end of the inner side back to the
                // start of the outer side.
                path.CloseFigure();
                p.Graphics.FillPath(p.Brush(color), path);
            }
        }

        #endregion
    }
}
