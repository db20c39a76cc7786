/*
 * Describes one pointer of an angular gauge (value, shape, color, size, margin and visibility) and
 * draws it. Each property setter records the value with PropertyUpdateDefault and calls
 * DoPropertyChange only when the value actually changes, and the paired ShouldSerialize and Reset
 * methods defer to PropertyShouldSerialize and PropertyReset by property name. Drawing is
 * reachable only through the IPointerGaugeAngular interface; the caller passes the display, which
 * gives center, radius and scale points, and the range, which turns a value into an angle.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using Solvonex.Classes;
using Solvonex.Design;
using Solvonex.Types;

namespace Solvonex.Classes
{
  #region PointerGaugeAngular
  #region PointerGaugeAngular
  [Description(""), TypeConverter(typeof(CollectionItemConverter))]
  public sealed class PointerGaugeAngular : SubClassBase, IPointerGaugeAngular
  {
    #region Variables
    /// <summary>
    /// Created once in CreateObjects and registered as a sub-object; the Value setter copies into
    /// it instead of replacing it, so the registered instance stays the one in use.
    /// </summary>
    private ValueDouble m_Value;
    private PointerStyleGaugeAngular m_Style;
    private Color m_Color;
    private Int32 m_Size;
    private Int32 m_Margin;
    #endregion

    #region Constructor
    public PointerGaugeAngular()
    {
      DoCreate();
    }
    #endregion
    #region CreateObjects
    protected override void CreateObjects()
    {
      base.CreateObjects();

      m_Value = new ValueDouble();

      AddSubClass(this.Value);
    }
    #endregion
    #region SetDefaults
    protected override void SetDefaults()
    {
      base.SetDefaults();

      // Defaults go through the property setters rather than the fields, so each passes through
      // PropertyUpdateDefault and DoPropertyChange like any later assignment.
      Style   = PointerStyleGaugeAngular.Triangle;
      Visible = true;
      Color   = Color.Black;
      Size    = 5;
      Margin  = 2;
    }
    #endregion


    #region Public Properties
    #region ShouldSerializeValue
    private bool ShouldSerializeValue()
    {
      return ((ISubClassBase)Value).ShouldSerialize();
    }
    #endregion
    #region ResetValue
    private void ResetValue()
    {
      ((ISubClassBase)Value).ResetToDefault();
    }
    #endregion
    #region Value
    [Description(""), DesignerSerializationVisibility(DesignerSerializationVisibility.Content), Category("Solvonex")]
    public ValueDouble Value
    {
      get
      {
        return m_Value;
      }
      set
      {
        // Copies only the number; the caller's ValueDouble is not kept, and m_Value remains the
        // instance registered in CreateObjects.
        m_Value.AsDouble = value.AsDouble;
      }
    }
    #endregion

    #region ShouldSerializeStyle
    private bool ShouldSerializeStyle()
    {
      return PropertyShouldSerialize("Style");
    }
    #endregion
    #region ResetStyle
    private void ResetStyle()
    {
      PropertyReset("Style");
    }
    #endregion
    #region Style
    [Description(""), RefreshProperties(RefreshProperties.All)]
    public PointerStyleGaugeAngular Style
    {
      get
      {
        return m_Style;
      }
      set
      {
        PropertyUpdateDefault("Style", value);

        if (Style != value)
        {
          m_Style = value;
          DoPropertyChange(this, "Style");
        }
      }
    }
    #endregion

    #region ShouldSerializeVisible
    private bool ShouldSerializeVisible()
    {
      return PropertyShouldSerialize("Visible");
    }
    #endregion
    #region ResetVisible
    private void ResetVisible()
    {
      PropertyReset("Visible");
    }
    #endregion
    #region Visible
    /// <summary>
    /// Hides the inherited Visible so it can carry its own attributes and ShouldSerialize/Reset
    /// pair; the state itself stays in the base.
    /// </summary>
    [RefreshProperties(RefreshProperties.All), Description("")]
    public new bool Visible
    {
      get
      {
        return base.Visible;
      }
      set
      {
        base.Visible = value;
      }
    }
    #endregion

    #region ShouldSerializeColor
    private bool ShouldSerializeColor()
    {
      return PropertyShouldSerialize("Color");
    }
    #endregion
    #region ResetColor
    private void ResetColor()
    {
      PropertyReset("Color");
    }
    #endregion
    #region Color
    [RefreshProperties(RefreshProperties.All), Description("")]
    public Color Color
    {
      get
      {
        return m_Color;
      }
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
    #endregion

    #region ShouldSerializeSize
    private bool ShouldSerializeSize()
    {
      return PropertyShouldSerialize("Size");
    }
    #endregion
    #region ResetSize
    private void ResetSize()
    {
      PropertyReset("Size");
    }
    #endregion
    #region Size
    [Description(""), RefreshProperties(RefreshProperties.All)]
    public Int32 Size
    {
      get
      {
        return m_Size;
      }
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
    #endregion

    #region ShouldSerializeMargin
    private bool ShouldSerializeMargin()
    {
      return PropertyShouldSerialize("Margin");
    }
    #endregion
    #region ResetMargin
    private void ResetMargin()
    {
      PropertyReset("Margin");
    }
    #endregion
    #region Margin
    [Description(""), RefreshProperties(RefreshProperties.All)]
    public Int32 Margin
    {
      get
      {
        return m_Margin;
      }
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
    #endregion
    #endregion


    #region Public Methods
    #region IPointerGaugeAngular.Draw
    /// <summary>
    /// Explicit implementation: drawing is reachable only through an IPointerGaugeAngular
    /// reference.
    /// </summary>
    void IPointerGaugeAngular.Draw(PaintArgs p, IScaleDisplayAngular display, IScaleRangeAngular range)
    {
      Draw(p, display, range);
    }
    #endregion
    #endregion

    #region Private Methods
    #region Draw
    private void Draw(PaintArgs p, IScaleDisplayAngular display, IScaleRangeAngular range)
    {
      // A hidden pointer returns before touching display or range.
      if (!Visible)
      {
        return;
      }

      // Every point below uses this one adjusted value, so the tip and the side angles come from
      // the same number.
      Double value = display.ValueClamped(Value.AsDouble);

      // A style matched by none of the branches draws nothing.
      if (Style == PointerStyleGaugeAngular.Line)
      {
        // Line: a pen stroke from the center to the point Margin pixels inside the radius along
        // the value's direction; Size is not used.
        p.Graphics.DrawLine(p.Pen(Color), display.CenterPoint, display.GetScalePoint(value, display.Radius - Margin));
      }
      else if (Style == PointerStyleGaugeAngular.Triangle)
      {
        Point[] p3 = new Point[3];
          // Triangle: tip at Radius - Margin on the value's direction, the other two corners from
          // Math2.ToRotatedPoint at the value's angle plus and minus 90, with distance Size about
          // the center point.
          p3[0] = display.GetScalePoint(value, display.Radius - Margin);
          p3[1] = Math2.ToRotatedPoint(range.ValueToAngle(value) + 90, Size, display.CenterPoint);
          p3[2] = Math2.ToRotatedPoint(range.ValueToAngle(value) - 90, Size, display.CenterPoint);

        p.Graphics.FillPolygon(p.Brush(Color), p3);
      }
      else if (Style == PointerStyleGaugeAngular.Arrow)
      {
        Point[] p3 = new Point[3];
          p3[0] = display.GetScalePoint(value, display.Radius - Margin);
        // Arrow: the head's base sits 2 * Size inside the tip; with Radius 100, Margin 2 and Size
        // 5 the tip is at 98 and the base at 88, and the side corners are taken Size from that
        // base instead of the center.
        Point arrowBase = display.GetScalePoint(value, display.Radius - 2 * Size - Margin);
          p3[1] = Math2.ToRotatedPoint(range.ValueToAngle(value) + 90, Size, arrowBase);
          p3[2] = Math2.ToRotatedPoint(range.ValueToAngle(value) - 90, Size, arrowBase);

        p.Graphics.FillPolygon(p.Brush(Color), p3);
      }
      else if (Style == PointerStyleGaugeAngular.ArrowLine)
      {
        Point[] p3 = new Point[3];
        // The shaft is stroked first so the filled head painted next lies over its end.
        p.Graphics.DrawLine(p.Pen(Color), display.CenterPoint, display.GetScalePoint(value, display.Radius - Margin));
        p3[0] = display.GetScalePoint(value, display.Radius - Margin);
        Point arrowBase = display.GetScalePoint(value, display.Radius - 2 * Size - Margin);
          p3[1] = Math2.ToRotatedPoint(range.ValueToAngle(value) + 90, Size, arrowBase);
          p3[2] = Math2.ToRotatedPoint(range.ValueToAngle(value) - 90, Size, arrowBase);

        p.Graphics.FillPolygon(p.Brush(Color), p3);
      }
    }
    #endregion
    #endregion

    #region Methods
    #region ToString
    /// <exclude/>
    public override String ToString()
    {
      // Returns the same text for every pointer, whatever its settings.
      return "Pointer";
    }
    #endregion
    #endregion
  }
  #endregion
  #endregion
}
