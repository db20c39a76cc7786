/*
 * Provides a Label control that draws text with an optional shadow, can size itself to its text
 * and can be tied to another control through FocusControl. Text is stored once, and TextLines only
 * splits or joins it on newline characters. Changes to the text, font, shadow or layout reach
 * PropertyChangedHook, which calls DoAutoSize. CalculateAutoSize gives the new size, and
 * CalculateAutoSizeLocation keeps the edge or centre named by the alignment in place. The four
 * Align methods place the label beside FocusControl with a 7-pixel gap, and clicking the label
 * moves keyboard focus to that control.
 */
using System;
using System.Text;
using System.Drawing;
using System.ComponentModel;
using System.Drawing.Design;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

using Solvonex;
using Solvonex.Design;
using Solvonex.Types;
using Solvonex.Classes;


namespace Solvonex.Instrumentation.Standard
{
  [DefaultProperty( "Name" )]
  [DefaultEvent( "TextChanged" )]
  [Editor( typeof( LabelUITypeEditor ), typeof( UITypeEditor ) )]
  [DesignerCategory( "code" )]
  [Designer( typeof( LabelDesigner ) )]
  [Description( "Enhanced Label." )]
  [ToolboxBitmap( typeof( ToolboxBitmaps.Access ), "Label.bmp" )]
  [LicenseProviderAttribute( typeof( SolvonexLicenseProviderStd ) )]
  public class Label : ControlBase
    {
    /// <summary>
    /// Held from construction until Dispose, then set to null so that a second Dispose, such as one
    /// from the finalizer, skips it.
    /// </summary>
    private License m_License;


    private TextLayoutFull m_TextLayout;
    private Shadow m_TextShadow;
    private string m_Text;
    private Control m_FocusControl;

    /// <summary>
    /// Hold the position last computed by an Align method.
    /// </summary>
    int m_NewLocationX;
    int m_NewLocationY;
    /// <summary>
    /// The gap between the label and FocusControl used by every Align method; SetDefaults sets it
    /// to 7.
    /// </summary>
    int m_AlignOffset;

    public Label() : base()
      {
      // LicenseManager.Validate throws a LicenseException when no valid licence is granted, so
      // construction stops before DoCreate.
      m_License = LicenseManager.Validate( typeof( Label ), this );
      DoCreate();
      }
    ~Label()
      {
      Dispose(false);
      }
    protected override void Dispose( bool disposing )
      {
      if( m_License != null )
        {
        m_License.Dispose();
        m_License = null;
        }
      base.Dispose( disposing );
      }
    /// <summary>
    /// Creates the layout and shadow objects and registers each with AddSubClass; SetDefaults and
    /// the property hooks below rely on them existing.
    /// </summary>
    protected override void CreateObjects()
      {
      m_TextLayout = new TextLayoutFull();
      AddSubClass( TextLayout );

      m_TextShadow = new Shadow();
      AddSubClass( TextShadow );
      }
    protected override void SetDefaults()
      {
      base.SetDefaults();
      m_AlignOffset = 7;

      Rotation = RotationQuad.None;
      TextLines = new string[0];
      Text = "";

      AutoSize = false;


      TextLines[ 0 ] = "";

      TextLayout.Trimming = StringTrimming.None;
      TextLayout.LineLimit = false;
      TextLayout.MeasureTrailingSpaces = false;
      TextLayout.NoWrap = false;
      TextLayout.NoClip = false;
      TextLayout.AlignmentHorizontal.Style = StringAlignment.Center;
      TextLayout.AlignmentHorizontal.Margin = 0.5;

      TextLayout.AlignmentVertical.Style = StringAlignment.Center;
      TextLayout.AlignmentVertical.Margin = 0.5;

      TextShadow.Color = Color.Black;
      TextShadow.Offset = 2;
      TextShadow.Stretched = false;
      TextShadow.Style = ShadowStyle.None;
      }

    protected override Size DefaultSize
      {
      get
        {
        return new Size( 100, 23 );
        }
      }
    /// <summary>
    /// Adds the shadow offset to both dimensions so the shadow fits. For example, text that needs
    /// 50 by 14 with an offset of 2 gives 52 by 16. The Graphics object exists only for measuring
    /// and is disposed before returning.
    /// </summary>
    protected override Size CalculateAutoSize( int innerWidth, int innerHeight )
      {
      Graphics graphics;
      int shadowOffset;

      Size requiredSize;


      graphics = CreateGraphics();
      shadowOffset = TextShadow.ActualOffset;

      requiredSize = TextLayout.GetRequiredSize( Text, Font, graphics );

      graphics.Dispose();

      return new Size( requiredSize.Width + shadowOffset, requiredSize.Height + shadowOffset );
      }
    protected override void PropertyChangedHook( object sender, string propertyName )
      {
      // Each of these changes can alter the measured size of the text, so auto-sizing runs again
      // before the base handling.
      if( sender == this && propertyName == "Text" )
        {
        DoAutoSize();
        }
      if( sender == this && propertyName == "Font" )
        {
        DoAutoSize();
        }

      if( sender == TextShadow )
        {
        DoAutoSize();
        }

      if( sender == TextLayout )
        {
        DoAutoSize();
        }

      if( sender == TextLayout.AlignmentHorizontal )
        {
        DoAutoSize();
        }
      if( sender == TextLayout.AlignmentVertical )
        {
        DoAutoSize();
        }
      base.PropertyChangedHook( sender, propertyName );
      }
    /// <summary>
    /// Picks the new top-left point so the aligned edge or centre stays put. With Center alignment
    /// and a width shrinking from 100 to 60, x moves right by 50 - 30 = 20. With Far it moves by
    /// 40, and with Near it stays. The vertical position works the same way with heights.
    /// </summary>
    protected override Point CalculateAutoSizeLocation( Size NewSize )
      {
      int x;
      int y;

      if( TextLayout.AlignmentHorizontal.Style == StringAlignment.Near )
        {
        x = Location.X;
        }
      else
      if( TextLayout.AlignmentHorizontal.Style == StringAlignment.Center )
        {
        x = Location.X + ( ( Size.Width / 2 ) - ( NewSize.Width / 2 ) );
        }
      else
        {
        x = Location.X + ( Size.Width - NewSize.Width );
        }
      if( TextLayout.AlignmentVertical.Style == StringAlignment.Near )
        {
        y = Location.Y;
        }
      else
      if( TextLayout.AlignmentVertical.Style == StringAlignment.Center )
        {
        y = Location.Y + ( ( Size.Height / 2 ) - ( NewSize.Height / 2 ) );
        }
      else
        {
        y = Location.Y + ( Size.Height - NewSize.Height );
        }
      return new Point( x, y );
      }

    bool ShouldSerializeTextLayout()
      {
      return( ( ISubClassBase )( TextLayout ) ).ShouldSerialize();
      }
    void ResetTextLayout()
      {
      ( ( ISubClassBase )( TextLayout ) ).ResetToDefault();
      }
    [Category( "Solvonex" )]
    [DesignerSerializationVisibility( DesignerSerializationVisibility.Content )]
    [Description( "" )]
    public TextLayoutFull TextLayout
      {
      get
        {
        return this.m_TextLayout;
        }
      }

    bool ShouldSerializeTextShadow()
      {
      return( ( ISubClassBase )( TextShadow ) ).ShouldSerialize();
      }
    void ResetTextShadow()
      {
      ( ( ISubClassBase )( TextShadow ) ).ResetToDefault();
      }
    [Category( "Solvonex" )]
    [DesignerSerializationVisibility( DesignerSerializationVisibility.Content )]
    [Description( "" )]
    public Shadow TextShadow
      {
      get
        {
        return this.m_TextShadow;
        }
      }


    [Description( "" )]
    [Category( "Solvonex" )]
    [DesignerSerializationVisibility( DesignerSerializationVisibility.Visible )]
    [RefreshProperties( RefreshProperties.All )]
    [DefaultValue( null )]
    public Control FocusControl
      {
      get
        {
        return this.m_FocusControl;
        }
      set
        {
        // Repositions only on a real change to a non-null control; clearing the property leaves
        // the label where it is.
        if( FocusControl != value )
          {
          this.m_FocusControl = value;
          if( FocusControl != null )
            {
            RepositionControl();
            }
          }
        }
      }
    bool ShouldSerializeTextLines()
      {
      // TextLines has no value of its own, so its serialization and reset follow Text.
      return PropertyShouldSerialize( "Text" );
      }
    void ResetTextLines()
      {
      PropertyReset( "Text" );
      }
    [DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
    [Category( "Solvonex" )]
    [Description( "" )]
    [RefreshProperties( RefreshProperties.All )]
    [Editor( "System.Windows.Forms.Design.StringArrayEditor,System.Design", "System.Drawing.Design.UITypeEditor, System.Drawing" )]
    public string[] TextLines
      {
      get
        {
        // Splitting on newline always gives at least one element, so empty text yields one empty
        // line.
        return Text.Split( '\n' );
        }
      set
        {
        // Joins the elements with a newline between them and none after the last. For example,
        // ["A", "B"] becomes "A\nB", and an empty array becomes empty text.
        StringBuilder builder = new StringBuilder( value.Length );
        for( int i = 0; i < value.Length; i++ )
          {
          if( i < value.Length - 1 )
            {
            builder.Append( value[ i ] + "\n" );
            }
          else
            {
            builder.Append( value[ i ] );
            }
          }
        Text = builder.ToString();
        }
      }
    public bool ShouldSerializeText()
      {
      return PropertyShouldSerialize( "Text" );
      }
    public void ResetText()
      {
      PropertyReset( "Text" );
      }
    [Category( "Solvonex" )]
    [RefreshProperties( RefreshProperties.All )]
    [Description( "Specifies the text for the label." )]
    public override string Text
      {
      get
        {
        return this.m_Text;
        }
      set
        {
        // Called on every assignment, before the equality check; the change notification and
        // TextChanged fire only when the value differs.
        PropertyUpdateDefault( "Text", value );
        if( Text != value )
          {
          this.m_Text = value;
          DoPropertyChange( this, "Text" );
          OnTextChanged( EventArgs.Empty );
          }
        }
      }
    /// <summary>
    /// Clicking the label hands keyboard focus to the bound control, if there is one.
    /// </summary>
    protected override void InternalOnMouseLeft( MouseEventArgs e )
      {
      if( FocusControl == null )
        {
        return;
        }
      FocusControl.Focus();
      }
    protected void RepositionControl()
      {
      AlignLeft();
      }
    public void AlignLeft()
      {
      if( FocusControl == null )
        {
        return;
        }
      // Places the label left of the control with their vertical centres lined up, using integer
      // division. For example, a control at (100, 50) sized 80 by 20 and a label of 60 by 18 give
      // x = 100 - 7 - 60 = 33 and y = 50 + 10 - 9 = 51.
      m_NewLocationX = FocusControl.Location.X - m_AlignOffset - Width;
      m_NewLocationY = FocusControl.Location.Y + FocusControl.Height / 2 - Height / 2;
      Location = new Point( m_NewLocationX, m_NewLocationY );
      }
    public void AlignRight()
      {
      if( FocusControl == null )
        {
        return;
        }
      // Mirrors AlignLeft, starting the gap just past the control's right edge.
      m_NewLocationX = FocusControl.Location.X + m_AlignOffset + FocusControl.Width;
      m_NewLocationY = FocusControl.Location.Y + FocusControl.Height / 2 - Height / 2;
      Location = new Point( m_NewLocationX, m_NewLocationY );
      }
    public void AlignTop()
      {
      if( FocusControl == null )
        {
        return;
        }
      // Top and bottom placement both use the control's left edge; only y uses the gap.
      m_NewLocationX = FocusControl.Location.X;
      m_NewLocationY = FocusControl.Top - m_AlignOffset - Height;
      Location = new Point( m_NewLocationX, m_NewLocationY );
      }
    public void AlignBottom()
      {
      if( FocusControl == null )
        {
        return;
        }
      m_NewLocationX = FocusControl.Location.X;
      m_NewLocationY = FocusControl.Bottom + m_AlignOffset;
      Location = new Point( m_NewLocationX, m_NewLocationY );
      }
    protected override void DoPaint( PaintArgs p )
      {
      ShadowStyle style;

      int offset;
      int direction;
      RectangleF textRect;
      textRect = p.DrawRectangle;

      offset = TextShadow.ActualOffset;

      style = TextShadow.Style;


      // The shadow is drawn first so the main text paints over it.
      if( style != ShadowStyle.None )
        {
        if( style == ShadowStyle.LowerRight )
          {
          // LowerRight shifts the shadow down and right; any other style except None shifts it up
          // and left.
          direction = 1;
          }
        else
          {
          direction = -1;
          }
        textRect.Offset( offset * direction, offset * direction );

        if( TextShadow.Stretched )
          {
          // Stretched draws one copy per pixel of offset, stepping back toward the text. For
          // example, an offset of 3 with LowerRight draws at +3, +2 and +1.
          for( int x = 0; x < offset; x++ )
            {
            TextLayout.Draw( p.Graphics, Font, p.Brush( TextShadow.Color ), Text, textRect );
            textRect.Offset( -direction, -direction );
            }
          }
        else
          {
          TextLayout.Draw( p.Graphics, Font, p.Brush( TextShadow.Color ), Text, textRect );
          }
        }
      //Draw main text.
      TextLayout.Draw( p.Graphics, Font, p.Brush( ForeColor ), Text, p.DrawRectangle );
      }
    }
  }
