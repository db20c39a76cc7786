/*
 * Draws a slider's pointer and the track it runs along, and holds the settings for both plus a
 * nested Indicator. Each setting has a property plus ShouldSerialize and Reset methods that pass
 * its name to base helpers, and DoPropertyChange runs only when the getter's value differs from
 * the new one. CreateObjects builds the Indicator and a private Bevel, and SetDefaults configures
 * that Bevel. Draw first paints the track inside the given rectangle, then resets the working
 * rectangle and paints the pointer centred on posPixels.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Solvonex.Types;

namespace Solvonex.Classes
{
  /// <summary>
  /// Contains the properties that control the slider's pointer properties.
  /// </summary>
  [DefaultProperty("Style")]
  [Description("Contains the properties that control the slider's pointer properties.")]
  [EditorAttribute(typeof(Solvonex.Design.PointerSliderUITypeEditor), typeof(System.Drawing.Design.UITypeEditor))]
  public sealed class PointerSlider : SubClassBase, IPointerSlider
  {
    SizeF IPointerSlider.RequiredSize { get { return RequiredSize; } }
    void IPointerSlider.Draw(PaintArgs p, RectangleF r, float posPixels, bool mouseDown, SideDirection direction) { Draw(p, r, posPixels, mouseDown, direction); }

    #region Constructor
    public PointerSlider()
    {
      DoCreate(); 
    }

    protected override void CreateObjects()
    {
      base.CreateObjects();

      // Only the Indicator is registered with AddSubClass; the Bevel stays a private helper used
      // for the raised and recessed tracks.
      m_Bevel = new Bevel();
      m_Indicator = new Indicator();
      AddSubClass(this.Indicator);
    
    }

    protected override void SetDefaults()
    {
      base.SetDefaults();

      // m_Bevel is not exposed as a property, so its thickness and visibility stay as set here,
      // while Draw rewrites its Style on each call.
      this.m_Bevel.Thickness = BevelThickness.Object;
      this.m_Bevel.Visible = true;
    
    }
    #endregion Constructor

    #region Public Properties

    /// <summary>
    /// Serialization and reset are delegated to the Indicator through ISubClassBase. With Content
    /// visibility, the designer writes out the Indicator's members instead of assigning a new
    /// object, which suits the get-only property.
    /// </summary>
    private bool ShouldSerializeIndicator() { return ((ISubClassBase)Indicator).ShouldSerialize(); }

    private void ResetIndicator() { ((ISubClassBase)Indicator).ResetToDefault(); }
   
    /// <summary>
    /// Contains the properties that control the indicator's appearance.
    /// </summary>
    [DescriptionAttribute("")]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
    public Indicator Indicator
    {
      get
      {
        return m_Indicator;
      }
    }
    Indicator m_Indicator;

    private bool ShouldSerializeStyle() { return PropertyShouldSerialize("Style"); }

    private void ResetStyle() { PropertyReset("Style"); }

    /// <summary>
    /// Determines the displayed dimensions of the pointer used for this slider and the pointer shape used to do it.
    /// </summary>
    [DescriptionAttribute("")]
    [CategoryAttribute("Solvonex")]
    [RefreshPropertiesAttribute(RefreshProperties.All)]
    public PointerStyleSlider Style
    {
      get { return m_Style; }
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
    private PointerStyleSlider m_Style;

    private bool ShouldSerializeColor() { return PropertyShouldSerialize("Color"); }

    private void ResetColor() { PropertyReset("Color"); }

    /// <summary>
    /// Determines the general color of the pointer.
    /// </summary>
    [DescriptionAttribute("")]
    [RefreshPropertiesAttribute(RefreshProperties.All)]
    public Color Color
    {
      get
      {
        // While GettingDefault is set, the raw field is returned, Empty included, without the
        // BackColor fallback below.
        if (GettingDefault)
          return m_Color;

        // An Empty colour falls back to the attached control's BackColor, and with no ControlBase,
        // Empty is returned as is.
        if (m_Color == System.Drawing.Color.Empty && this.ControlBase != null)
        {
          return this.ControlBase.BackColor;
        }

        return m_Color; 
      }
      set
      {
        PropertyUpdateDefault("Color", value);
        // The comparison goes through the getter. So if m_Color is Empty and BackColor is Red,
        // assigning Red counts as no change: m_Color stays Empty and no change is raised.
        if (Color != value)
        {
          m_Color = value;
          DoPropertyChange(this, "Color");
        }
      }
    }
    private Color m_Color;

    private bool ShouldSerializeHeight() { return PropertyShouldSerialize("Height"); }
    private void ResetHeight() { PropertyReset("Height"); }

    /// <summary>
    /// Determines the pixel height of the pointer.
    /// </summary>
    [DescriptionAttribute("")]
    [RefreshPropertiesAttribute(RefreshProperties.All)]
    public int Height
    {
      get { return m_Height; }
      set
      {
        PropertyUpdateDefault("Height", value);
        if (Height != value)
        {
          m_Height = value;
          DoPropertyChange(this, "Height");
        }
      }
    }
    int m_Height;

    private bool ShouldSerializeWidth() { return PropertyShouldSerialize("Width"); }

    private void ResetWidth() { PropertyReset("Width"); }

    /// <summary>
    /// Determines the pixel width of the pointer.
    /// </summary>
    [DescriptionAttribute("")]
    [RefreshPropertiesAttribute(RefreshProperties.All)]
    public int Width
    {
      get { return m_Width; }
      set
      {
        PropertyUpdateDefault("Width", value);
        if (Width != value)
        {
          m_Width = value;
          DoPropertyChange(this, "Width");
        }
      }
    }
    int m_Width;

    private bool ShouldSerializeTrackStyle() { return PropertyShouldSerialize("TrackStyle"); }

    private void ResetTrackStyle() { PropertyReset("TrackStyle"); }
    /// <summary>
    /// Determines the style of the pointer track.
    /// </summary>
    [DescriptionAttribute("")]
    [CategoryAttribute("Solvonex")]
    [RefreshPropertiesAttribute(RefreshProperties.All)]
    public PointerTrackStyle TrackStyle
    {
      get { return m_TrackStyle; }
      set
      {
        PropertyUpdateDefault("TrackStyle", value);
        if (TrackStyle != value)
        {
          m_TrackStyle = value;
          DoPropertyChange(this, "TrackStyle");
        }
      }
    }
    PointerTrackStyle m_TrackStyle;

    private bool ShouldSerializeTrackColor() { return PropertyShouldSerialize("TrackColor"); }

    private void ResetTrackColor() { PropertyReset("TrackColor"); }

    /// <summary>
    /// Determines the track color of the pointer if TrackStyle is set to select the flat track.
    /// </summary>
    [DescriptionAttribute("")]
    [RefreshPropertiesAttribute(RefreshProperties.All)]
    public Color TrackColor
    {
      get { return m_TrackColor; }
      set
      {
        PropertyUpdateDefault("TrackColor", value);
        if (TrackColor != value)
        {
          m_TrackColor = value;
          DoPropertyChange(this, "TrackColor");
        }
      }
    }
    Color m_TrackColor;


    #endregion Public Properties

    #region Private Properties
    Bevel m_Bevel;
    SizeF RequiredSize { get { return new SizeF(Width, Height); } }
    #endregion Private Properties

    private void Draw(PaintArgs p, RectangleF r, float posPixels, bool mouseDown, SideDirection direction)
    {
      Color c;
      // While the mouse is down, the body is drawn in Lighten3 of Color, and the Indicator
      // supplies its colour for the same pressed state.
      if (mouseDown) c = PaintArgs.Lighten3(Color); else c = Color;

      Color indColor = this.Indicator.GetStateColor(mouseDown);

      p.DrawRectangle = r;
      p.DrawRectangle = p.DrawRectangleInt;

      // Draw Track
      if (TrackStyle == PointerTrackStyle.RaisedTrack)
      {
        // Raised and recessed tracks are 4 pixels wide and centred horizontally, so a CenterX of
        // 20 gives Left 18. Any TrackStyle other than the three handled here draws no track.
        p.Left = p.CenterX - 2;
        p.Width = 4;
        m_Bevel.Style = BevelStyle.Raised;
        ((IBevel)m_Bevel).Draw(p, p.Color, Orientation.Vertical);
      }
      else if (TrackStyle == PointerTrackStyle.RecessedTrack )
      {
        p.Left = p.CenterX - 2;
        p.Width = 4;
        m_Bevel.Style = BevelStyle.Lowered;
        ((IBevel)m_Bevel).Draw(p, p.Color, Orientation.Vertical);
      }
      else if (TrackStyle == PointerTrackStyle.FlatTrack)
      {
        // The flat track is inset 4 pixels on each side, so a 20-wide rectangle leaves a 12-wide
        // strip, which is filled with TrackColor and then framed.
        p.Left = p.Left + 4;
        p.Width = p.Width - 8;
        p.FillRectangle(p.Brush(this.TrackColor), p.DrawRectangle);

        BorderSimple.Draw(p, BorderStyleSimple.Raised10Inset, p.Color);      
      }

      // Draw Pointer
      p.DrawRectangle = r;
      // The track branches changed Left and Width, so the rectangle is reset from r before the
      // pointer is laid out; every pointer style keeps r's Left.
      p.DrawRectangle = p.DrawRectangleInt;
      if (Style == PointerStyleSlider.Bar)
      {
        p.Width = Width;
        // Top is posPixels minus half of Height, which centres the bar on posPixels: 100 and 10
        // give Top 95 and a span from 95 to 105. The int cast drops any fraction, so 95.5 becomes
        // 95.
        p.Top = (int)(posPixels - Height / 2f);
        p.Height = Height;
        p.FillRectangle(p.Brush(c), p.DrawRectangleInt);
        BorderSimple.Draw(p, BorderStyleSimple.Raised, Color);
      }
      else if (Style == PointerStyleSlider.BarIndicator)
      {
        p.Width = Width;
        p.Top = (int)(posPixels - Height / 2f);
        p.Height = Height;
        // Only the area 2 pixels inside the bar is filled, in the indicator colour, and inflating
        // back restores the full rectangle for the border. This style never uses the pressed
        // colour c.
        p.Inflate(-2,-2);
        p.Graphics.FillRectangle(p.Brush(indColor), p.DrawRectangleInt);
        p.Inflate(2, 2);
        BorderSimple.Draw(p, BorderStyleSimple.Raised, Color);
      }
      else if (Style == PointerStyleSlider.BarIndicatorLight)
      {
        p.Width = Width;
        p.Top = (int)(posPixels - Height / 2f);
        p.Height = Height;
        p.Graphics.FillRectangle(p.Brush(c), p.DrawRectangleInt);
        // Two one-pixel lines at CenterY - 1 and CenterY, inset 3 pixels from each end, draw the
        // light across the middle of the bar.
        p.Graphics.DrawLine(p.Pen(indColor), p.Left + 3, p.CenterY - 1, p.Right - 3, p.CenterY - 1);
        p.Graphics.DrawLine(p.Pen(indColor), p.Left + 3, p.CenterY + 0, p.Right - 3, p.CenterY + 0);
        BorderSimple.Draw(p, BorderStyleSimple.Raised, Color);
      }
      else if (Style == PointerStyleSlider.Pointer)
      {
        p.Width = Width;
        // Unlike the bar styles, Top here keeps its fractional part.
        p.Top = (posPixels - Height / 2f);
        p.Height = Height;

        Point[] points;
        if (direction == SideDirection.Right)
        {
          points = Shapes.GetPointerPoints(p, Direction.DownLeft);
        }
        else
        {
          points = Shapes.GetPointerPoints(p, Direction.DownRight);
        }

        // The face colours must be set on p before the ToFaceColor lookups below.
        p.FaceColorLight = SystemColors.ControlLightLight;
        p.FaceColorDark = SystemColors.ControlDarkDark;

        p.Graphics.FillPolygon(p.Brush(c), points);

        // The outline runs edge by edge from point 0 through 4 and back to 0, so GetPointerPoints
        // must return at least five points. The top edge and the two pairs of lower edges each
        // take their own face colour.
        p.Graphics.DrawLine(p.Pen(p.ToFaceColor(FaceReference.Top, false)) , points[0], points[1]);
        p.Graphics.DrawLine(p.Pen(p.ToFaceColor(FaceReference.BottomLeft, false)) , points[1], points[2]);
        p.Graphics.DrawLine(p.Pen(p.ToFaceColor(FaceReference.BottomLeft, false)) , points[2], points[3]);
        p.Graphics.DrawLine(p.Pen(p.ToFaceColor(FaceReference.BottomRight, false)) , points[3], points[4]);
        p.Graphics.DrawLine(p.Pen(p.ToFaceColor(FaceReference.BottomRight, false)) , points[4], points[0]);
      }
    }


  }
}
