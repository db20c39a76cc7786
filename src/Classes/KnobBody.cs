/*
 * Holds the color, radius, edge width and style of a knob's round body and paints it as a gradient
 * disc with a white highlight. Each public setter first calls PropertyUpdateDefault, then stores
 * the value and raises DoPropertyChange only when it differs from the current one. Callers reach
 * drawing and the inner radius only through IKnobBody, which forwards to the private Draw and
 * RadiusEdge, and Draw picks the painting routine from Style.
 */
using System;
using Solvonex.Types;
using System.Drawing;
using System.Drawing.Design;
using System.ComponentModel;
using System.Drawing.Drawing2D;

namespace Solvonex.Classes
{
    /// <summary>
    /// The Editor attribute makes the property grid open KnobBodyUITypeEditor for values of this
    /// type.
    /// </summary>
    [Description("")]
    [DefaultProperty("Color")]
    [Editor(typeof(Solvonex.Design.KnobBodyUITypeEditor), typeof(UITypeEditor))]
    public sealed class KnobBody : SubClassBase, IKnobBody
    {
        #region Variables

        /// <summary>
        /// Empty means the body has no color of its own, and the Color getter then falls back to
        /// the owning control's BackColor.
        /// </summary>
        private Color m_Color;
        private Int32 m_Radius;
        private Int32 m_EdgeWidth;
        private KnobBodyStyle m_Style;

        #endregion
        #region Implements

        /// <summary>
        /// These explicit interface members keep RadiusEdge and Draw off the public surface, so
        /// only holders of an IKnobBody can reach them.
        /// </summary>
        Int32 IKnobBody.RadiusEdge
        {
            get { return this.RadiusEdge; }
        }
        void IKnobBody.Draw(PaintArgs p, Point centerPoint, Boolean mouseDown)
        {
            this.Draw(p, centerPoint, mouseDown);
        }

        #endregion
        #region Constructors

        public KnobBody()
        {
            this.DoCreate();
        }

        #endregion

        #region DoCreate

        protected override void CreateObjects()
        {
            base.CreateObjects();
        }

        protected override void SetDefaults()
        {
            base.SetDefaults();
        }

        #endregion

        #region Properties

        #region Color
        /// <summary>
        /// The designer finds ShouldSerializeColor and ResetColor by their names, so they can stay
        /// private and pass the property name to the base's default tracking.
        /// </summary>
        private Boolean ShouldSerializeColor() { return this.PropertyShouldSerialize("Color"); }
        private void ResetColor() { this.PropertyReset("Color"); }
        [RefreshProperties(RefreshProperties.All)]
        [Description("")]
        public Color Color
        {
            get
            {
                // While the base is reading the default, the raw field is returned, so an Empty
                // color is recorded as Empty and not as the control's current BackColor.
                if (this.GettingDefault)
                {
                    return this.m_Color;
                }
                else
                {
                    // With m_Color Empty and the control's BackColor gray, the body reports gray
                    // and follows any later BackColor change.
                    if ((this.m_Color == Color.Empty) && (this.ControlBase != null))
                    {
                        return this.ControlBase.BackColor;
                    }
                    else
                    {
                        return this.m_Color;
                    }
                }
            }
            set
            {
                this.PropertyUpdateDefault("Color", value);

                // The comparison uses the resolved color, so assigning the inherited BackColor
                // while m_Color is Empty changes nothing: the field stays Empty and no change is
                // raised.
                if (this.Color != value)
                {
                    this.m_Color = value;

                    this.DoPropertyChange(this, "Color");
                }
            }
        }

        #endregion
        #region Radius
        private Boolean ShouldSerializeRadius() { return this.PropertyShouldSerialize("Radius"); }
        private void ResetRadius() { this.PropertyReset("Radius"); }
        [Description("")]
        [RefreshProperties(RefreshProperties.All)]
        public Int32 Radius
        {
            get { return this.m_Radius; }
            set
            {
                this.PropertyUpdateDefault("Radius", value);

                if (this.Radius != value)
                {
                    this.m_Radius = value;

                    this.DoPropertyChange(this, "Radius");
                }
            }
        }

        #endregion
        #region EdgeWidth
        private Boolean ShouldSerializeEdgeWidth() { return this.PropertyShouldSerialize("EdgeWidth"); }
        private void ResetEdgeWidth() { this.PropertyReset("EdgeWidth"); }
        [RefreshProperties(RefreshProperties.All)]
        [Description("")]
        public Int32 EdgeWidth
        {
            get { return this.m_EdgeWidth; }
            set
            {
                this.PropertyUpdateDefault("EdgeWidth", value);

                if (this.EdgeWidth != value)
                {
                    this.m_EdgeWidth = value;

                    this.DoPropertyChange(this, "EdgeWidth");
                }
            }
        }

        #endregion
        #region Style
        private Boolean ShouldSerializeStyle() { return this.PropertyShouldSerialize("Style"); }
        private void ResetStyle() { this.PropertyReset("Style"); }
        [RefreshProperties(RefreshProperties.All)]
        [Description("")]
        public KnobBodyStyle Style
        {
            get { return this.m_Style; }
            set
            {
                this.PropertyUpdateDefault("Style", value);

                if (this.Style != value)
                {
                    this.m_Style = value;

                    this.DoPropertyChange(this, "Style");
                }
            }
        }

        #endregion

        /// <summary>
        /// This is the radius of the flat inner face. For RaisedEdge it is Radius minus EdgeWidth,
        /// so 20 and 4 give 16; Raised and any other style give the full Radius.
        /// </summary>
        private Int32 RadiusEdge
        {
            get
            {
                switch (this.Style)
                {
                    case KnobBodyStyle.Raised: return this.Radius;
                    case KnobBodyStyle.RaisedEdge: return this.Radius - this.EdgeWidth;
                    default: return this.Radius;
                }
            }
        }

        #endregion

        #region Methods

        private void DrawRaised(PaintArgs p, Point centerPoint, Boolean mouseDown)
        {
            // The rim color is the body color darkened, then lightened again while the mouse is
            // down. It is stored on p, so later drawing with the same PaintArgs sees it.
            p.FaceColorFlat = PaintArgs.Darken1(this.Color);

            if (mouseDown)
            {
                p.FaceColorFlat = PaintArgs.Lighten2(p.FaceColorFlat);
            }

            // This is a square of side 2*Radius centered on centerPoint: center (50,50) with
            // Radius 20 gives (30,30,40,40).
            RectangleF r1 = new RectangleF(
                centerPoint.X - this.Radius, centerPoint.Y - this.Radius,
                this.Radius * 2, this.Radius * 2
            );
            GraphicsPath gp = new GraphicsPath();
            gp.AddEllipse(r1);
            PathGradientBrush pgb = new PathGradientBrush(gp);
            pgb.CenterColor = Color.White;
            pgb.SurroundColors = new Color[] { p.FaceColorFlat };
            // The highlight center is placed at angle 225 minus RotationAngle, 0.67 of the radius
            // from the center, so the highlight moves with rotation; a RotationAngle of 90 gives
            // 135.
            Single d = 225- p.RotationAngle;
            pgb.CenterPoint = Math2.ToRotatedPoint(d, this.Radius * 0.67f, centerPoint);
            p.Graphics.FillPath(pgb, gp);
            // The brush and path are created on each paint and disposed here, while the pen comes
            // from p.
            pgb.Dispose();
            gp.Dispose();

            p.Graphics.DrawEllipse(p.Pen(p.FaceColorFlat), r1);
        }

        private void DrawRaisedEdge(PaintArgs p, Point centerPoint, Boolean mouseDown)
        {
            p.FaceColorFlat = PaintArgs.Darken1(this.Color);

            if (mouseDown)
            {
                p.FaceColorFlat = PaintArgs.Lighten2(p.FaceColorFlat);
            }

            RectangleF r1 = new RectangleF(
                centerPoint.X - this.Radius, centerPoint.Y - this.Radius,
                this.Radius * 2, this.Radius * 2
            );
            GraphicsPath gp = new GraphicsPath();
            gp.AddEllipse(r1);
            PathGradientBrush pgb = new PathGradientBrush(gp);
            pgb.CenterColor = Color.White;
            pgb.SurroundColors = new Color[] { p.FaceColorFlat };
            Single d = 225 - p.RotationAngle;
            // This uses the same gradient as DrawRaised, but the center is passed 1.414 times the
            // radius instead of 0.67.
            pgb.CenterPoint = Math2.ToRotatedPoint(d,this.Radius * 1.414,centerPoint); 
            p.Graphics.FillPath(pgb, gp);
            pgb.Dispose();
            gp.Dispose();

            // The inner disk of radius Radius minus EdgeWidth is filled flat with the undarkened
            // Color, so the gradient shows only as a ring of width EdgeWidth. Radius 20 with
            // EdgeWidth 4 gives a face of radius 16 and a ring 4 wide, and the mouse-down
            // lightening shows only on that ring.
            Single r = this.Radius - this.EdgeWidth;
            r1 = new RectangleF(
                centerPoint.X - r, centerPoint.Y - r,
                r * 2, r * 2
            );
            p.Graphics.FillEllipse(p.Brush(this.Color), r1);
        }

        

        private void Draw(PaintArgs p, Point centerPoint, Boolean mouseDown)
        {
            // Styles other than Raised and RaisedEdge match no case and paint nothing.
            switch (this.Style)
            {
                case KnobBodyStyle.Raised: this.DrawRaised(p, centerPoint, mouseDown); break;
                case KnobBodyStyle.RaisedEdge: this.DrawRaisedEdge(p, centerPoint, mouseDown); break;
            }
        }

        #endregion
    }
}
