/*
 * Draws the pointer mark on a knob and holds its four settings: Style, Color, Size and Margin.
 * Each setting has a property plus ShouldSerialize and Reset methods that pass its name to the
 * base class helpers, and each setter calls DoPropertyChange only when the value differs. Callers
 * reach the drawing through IPointerKnob.Draw, which forwards to the private Draw. Draw picks one
 * shape by Style and places it with Math2.ToRotatedPoint relative to centerPoint, with radiusEdge
 * - Margin as the outermost distance.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Solvonex.Design;
using Solvonex.Types;

namespace Solvonex.Classes
{
  [DescriptionAttribute("")]
  [EditorAttribute(typeof(Solvonex.Design.PointerKnobUITypeEditor), typeof(System.Drawing.Design.UITypeEditor))]
  public sealed class PointerKnob : SubClassBase, IPointerKnob
  {

    /// <summary>
    /// This is an explicit interface member, so the drawing code can only be called through an
    /// IPointerKnob reference.
    /// </summary>
    void IPointerKnob.Draw(PaintArgs p, Point centerPoint, double angle, int radiusEdge) { Draw(p, centerPoint, angle, radiusEdge); }

    #region Constructor

    public PointerKnob()
    {
      DoCreate();
    }

    protected override void CreateObjects()
    {
      base.CreateObjects();
    }

    #endregion Constructor

    #region Public Properties

    private bool ShouldSerializeStyle()
    {
      return PropertyShouldSerialize("Style");
    }

    private void ResetStyle()
    {
      PropertyReset("Style");
    }

    [DescriptionAttribute("")]
    [RefreshPropertiesAttribute(RefreshProperties.All)]
    public PointerStyleKnob Style
    {
      get { return m_Style; }
      set
      {
        // PropertyUpdateDefault is called before the equality check, so it runs on every
        // assignment, including one that leaves the value unchanged.
        PropertyUpdateDefault("Style", value);
        if (Style != value)
        {
          m_Style = value;
          DoPropertyChange(this, "Style");
        }
      }
    }
    PointerStyleKnob m_Style;

    private bool ShouldSerializeColor()
    {
      return PropertyShouldSerialize("Color");
    }

    private void ResetColor()
    {
      PropertyReset("Color");
    }

    [DescriptionAttribute("")]
    [RefreshPropertiesAttribute(RefreshProperties.All)]
    public Color Color
    {
      get { return m_Color; }
      set
      {
        PropertyUpdateDefault("Color", value);
        if (Color != value)
        {
          m_Color = value;
          DoPropertyChange(this, "Color");
        }
      }
    }
    Color m_Color;

    private bool ShouldSerializeSize()
    {
      return PropertyShouldSerialize("Size");
    }

    private void ResetSize()
    {
      PropertyReset("Size");
    }

    [DescriptionAttribute("")]
    [RefreshPropertiesAttribute(RefreshProperties.All)]
    public int Size
    {
      get { return m_Size; }
      set
      {
        PropertyUpdateDefault("Size", value);
        if (Size != value)
        {
          m_Size = value;
          DoPropertyChange(this, "Size");
        }
      }
    }
    int m_Size;

    private bool ShouldSerializeMargin()
    {
      return PropertyShouldSerialize("Margin");
    }

    private void ResetMargin()
    {
      PropertyReset("Margin");
    }

    [DescriptionAttribute("")]
    [RefreshPropertiesAttribute(RefreshProperties.All)]
    public int Margin
    {
      get { return m_Margin; }
      set
      {
        PropertyUpdateDefault("Margin", value);
        if (Margin != value)
        {
          m_Margin = value;
          DoPropertyChange(this, "Margin");
        }
      }
    }
    int m_Margin;
    #endregion Public Properties


    /// <summary>
    /// The Style branches exclude one another, and a Style that matches none of them draws nothing.
    /// </summary>
    private void Draw(PaintArgs p, Point centerPoint, double angle, int radiusEdge)
    {
      Point point;
      RectangleF rect;

      if (Style == PointerStyleKnob.Dot)
      {
        // The dot has radius Size, and its centre sits at radiusEdge - Margin - Size, so its outer
        // rim lies Margin inside radiusEdge. With radiusEdge 50, Margin 3 and Size 4, the centre
        // is at 43 and the 8 by 8 rectangle spans 39 to 47.
        point = Math2.ToRotatedPoint(angle, radiusEdge - Margin - Size, centerPoint);
        rect = new RectangleF(point.X - Size, point.Y - Size, 2 * Size, 2 * Size);
        p.Graphics.FillEllipse(p.Brush(Color), rect);
      }

      if (Style == PointerStyleKnob.DotRaised)
      {
        point = Math2.ToRotatedPoint(angle, radiusEdge - Margin - Size, centerPoint);

        rect = new RectangleF(point.X - Size, point.Y - Size, 2 * Size, 2 * Size);
        // The 2-pixel bevel ring is drawn on the full circle. The rectangle then shrinks by 2 on
        // each side so the colour fill sits inside the ring; with Size 4 the fill is 4 by 4.
        BorderSpecial.DrawEllipse(p, rect, BevelStyle.Raised, 2);
        rect.Inflate(-2, -2);
        p.Graphics.FillEllipse(p.Brush(Color), rect);
      }

      if (Style == PointerStyleKnob.DotSunken)
      {
        point = Math2.ToRotatedPoint(angle, radiusEdge - Margin - Size, centerPoint);

        rect = new RectangleF(point.X - Size, point.Y - Size, 2 * Size, 2 * Size);
        // This uses the same layout as DotRaised, but with a lowered bevel.
        BorderSpecial.DrawEllipse(p, rect, BevelStyle.Lowered, 2);
        rect.Inflate(-2, -2);
        p.Graphics.FillEllipse(p.Brush(Color), rect);
        return;
      }

      if (Style == PointerStyleKnob.LineCenter)
      {
        // LineCenter ignores Size, and the line runs from the Margin-inset point all the way to
        // centerPoint.
        point = Math2.ToRotatedPoint(angle, radiusEdge - Margin, centerPoint);
        p.Graphics.DrawLine(p.Pen(Color), point, centerPoint);
        return;
      }

      if (Style == PointerStyleKnob.LineCustom)
      {
        // LineCustom draws a segment Size long, running inward from the Margin-inset point.
        Point point1 = Math2.ToRotatedPoint(angle, radiusEdge - Margin, centerPoint);
        Point point2 = Math2.ToRotatedPoint(angle, radiusEdge - Margin - Size, centerPoint);
        p.Graphics.DrawLine(p.Pen(Color), point1, point2);
        return;
      }

      if (Style == PointerStyleKnob.Triangle)
      {
        Point[] points = new Point[3];
        // The tip sits at radiusEdge - Margin and the base centre lies 2 * Size further in. The
        // two base corners are Size away from the base centre at angle ±90, so base and depth are
        // both 2 * Size; Size 4 gives an 8 by 8 triangle.
        points[0] = Math2.ToRotatedPoint(angle, radiusEdge - Margin, centerPoint);
        point = Math2.ToRotatedPoint(angle, radiusEdge - Margin - 2 * Size, centerPoint);
        points[1] = Math2.ToRotatedPoint(angle + 90.0, Size, point);
        points[2] = Math2.ToRotatedPoint(angle - 90.0, Size, point);
        p.Graphics.FillPolygon(p.Brush(Color), points);
      }
    }
  }
}
