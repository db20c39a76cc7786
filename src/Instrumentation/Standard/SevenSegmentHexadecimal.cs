/*
 * Seven-segment control that shows a ValueLong in hexadecimal across a configurable number of
 * digits. Changes on the nested value are relayed as this control's ValueBeforeChange and
 * ValueChanged events. DigitCount, DigitSpacing and Segment size changes trigger auto-sizing.
 * Painting formats the value, splits the width evenly between digits and draws one segment
 * character per digit. If the text does not fit, every digit shows an overflow marker instead.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Design;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using System.Drawing.Drawing2D;
using System.Runtime.CompilerServices;

using Solvonex.Classes;
using Solvonex.Delegates;
using Solvonex.Types;

namespace Solvonex.Instrumentation.Standard
{
  #region SevenSegmentHexadecimal
  // - - SevenSegmentHexadecimal
  [ToolboxBitmap(typeof(ToolboxBitmaps.Access), "SevenSegmentHexadecimal.bmp")]
  [Designer(typeof(Solvonex.Design.SevenSegmentHexadecimalDesigner))]
  [DefaultEvent("ValueChanged")]
  [DefaultProperty("Name")]
  [LicenseProvider(typeof(SolvonexLicenseProviderStd))]
  [DescriptionAttribute("SevenSegmentHexadecimal")]
  [Editor(typeof(Solvonex.Design.SevenSegmentHexadecimalUITypeEditor),typeof(UITypeEditor))]
  [DesignerCategory("code")]
  public class SevenSegmentHexadecimal : SevenSegmentBase
  {
    /// <summary>
    /// Obtained in the constructor and released in Dispose.
    /// </summary>
    private License m_License;

    // Backing Members
    private ValueLong m_Value;
    private LeadingStyle m_DigitLeadingStyle;
    private Int32 m_DigitCount;

    #region Setup

    // - - Constructor
    public SevenSegmentHexadecimal() :  base() 
    {

      // LicenseManager.Validate throws a LicenseException when no valid license is granted, so a
      // control without a license is never created.
      m_License = LicenseManager.Validate(typeof(SevenSegmentHexadecimal), this);
      DoCreate();

    }//SevenSegmentHexadecimal

    // - - Destructor
    ~SevenSegmentHexadecimal()
    {

      // The finalizer passes false, so the base class knows it is running during finalization
      // rather than from an explicit Dispose call.
      Dispose(false);

    }//~SevenSegmentHexadecimal

    // - - Dispose
    protected override void Dispose(bool disposing)
    {
      // Nulling the field keeps a second Dispose call from releasing the license twice.
      if(m_License != null) 
      {
        m_License.Dispose();
        m_License = null;
      }//m_License != null
      base.Dispose( disposing );

    }//Dispose

    // - - CreateObjects
    protected override void CreateObjects()
    {
      base.CreateObjects();

      // The field must be assigned first, because the Value property below simply returns it.
      m_Value = new ValueLong();
      AddSubClass(Value);
      // Both handlers forward to this control's events with this control as sender.
      Value.Changing += new ValueLongEventHandler(OnValueBeforeChange);
      Value.Changed += new ValueLongEventHandler(OnValueChanged);

    }//CreateObjects
    #endregion

    #region Set Defaults and AutoSize

    // - - SetDefaults
    protected override void SetDefaults()
    {
      // The base defaults run first so the outline settings below override them.
      base.SetDefaults();
      DigitCount = 6;
      DigitLeadingStyle = LeadingStyle.Spaces;
      base.Outline.Thickness = 3;
      base.Outline.Color = Color.Black;
    }
   
    // - - DefaultSize
    protected override Size DefaultSize
    {
      get
      {
        return new Size(108, 31);
      }
    }//DefaultSize

    // - - CalculateAutoSize
    protected override Size CalculateAutoSize(Int32 innerWidth, Int32 innerHeight)
    {
      Size size = Segment.GetRequiredSize(Segment7Character.ZeroNoDP);

      // For digits 10 wide and 20 high with spacing 2 and count 6: (10+2+1)*6-2 = 76 wide and 21
      // high. The trailing spacing is removed because only gaps between digits need it.
      return new Size(((size.Width + this.DigitSpacing + 1) * DigitCount) - this.DigitSpacing, size.Height + 1);
    }//CalculateAutoSize
    #endregion

    #region Properties

    // - - PropertyChangedHook
    protected override void PropertyChangedHook(object sender, string propertyName)
    {

      // Only changes that alter the digit layout re-run auto-size. Every change still reaches the
      // base hook afterwards.
      if(sender == this && propertyName == "DigitSpacing") 
      {
        this.DoAutoSize();
      }// DigitSpacing

      if(sender == this && propertyName == "DigitCount") 
      {
        this.DoAutoSize();
      }// DigitCount

      if(sender == this.Segment && propertyName == "Size")
      {
        this.DoAutoSize();
      }//Size

      base.PropertyChangedHook(sender, propertyName);
    }//PropertyChangedHook
    #endregion

    #region Events

    // - - Events
    [Category("Solvonex")]
    public event ValueLongEventHandler ValueChanged;
    [Category("Solvonex")]
    public event ValueLongEventHandler ValueBeforeChange;

    #endregion

    #region Properties


    /// <summary>
    /// The component model finds ShouldSerializeXxx/ResetXxx by name to decide persistence and to
    /// offer Reset for the property.
    /// </summary>
    private bool ShouldSerializeValue()
    {
      return Value.ShouldSerialize();
    }
    private void ResetValue()
    {
      Value.ResetToDefault();
    }


    // - - Value
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Content),
    Description(""),    
    Category("Solvonex")]
    public ValueLong Value
    {
      get
      { 
        return m_Value;
      }//Value
      set
      {
        // The new number is copied into the existing object instead of replacing it, so the
        // handlers attached in CreateObjects stay connected.
        m_Value.AsLong = value.AsLong;
      }//Value
    }//Value



    private bool ShouldSerializeDigitLeadingStyle()
    {
      return PropertyShouldSerialize("DigitLeadingStyle");
    }
    private void ResetDigitLeadingStyle()
    {
      PropertyReset("DigitLeadingStyle");
    }

    // - - DigitLeadingStyle
    [DescriptionAttribute("Specifies the style of the leading digit character. The leading character can be a space or zero."),
    RefreshProperties(RefreshProperties.All),
    Category("Solvonex")]
    public LeadingStyle DigitLeadingStyle
    {
      get
      {
        return m_DigitLeadingStyle;
      }
      set
      {
        PropertyUpdateDefault("DigitLeadingStyle", value);
        // A change notification is raised only when the stored value actually differs.
        if (DigitLeadingStyle != value)
        {
          m_DigitLeadingStyle = value;
          DoPropertyChange(this, "DigitLeadingStyle");
        }
      }
    }//DigitLeadingStyle


    private bool ShouldSerializeDigitCount()
    {
      return PropertyShouldSerialize("DigitCount");
    }
    private void ResetDigitCount()
    {
      PropertyReset("DigitCount");
    }

    //
    // - - DigitCount
    [RefreshProperties(RefreshProperties.All),
    Category("Solvonex"),
    DescriptionAttribute("Specifies the number of digits to display.")]
    public Int32 DigitCount
    {
      get
      {
        return m_DigitCount;
      }//DigitCount
      set
      {
        PropertyUpdateDefault("DigitCount", value);
        // Outside loading, a value below 1 goes to ThrowStreamingSafeException. While loading, or
        // if that call returns, the value is clamped to 1.
        if (value < 1 && !Loading)
        {
          ThrowStreamingSafeException("DigitCount value must be 1 or greater.");
        }//value
        if (value < 1)
        {
          value = 1;
        }//value
        if (DigitCount != value)
        {
          m_DigitCount = value;
          DoPropertyChange(this, "DigitCount");
        }//DigitCount
      }//DigitCount
    }//DigitCount
    #endregion

    #region Event Handling

    // - - OnValueChanged
    private void OnValueChanged(object sender, ValueLongEventArgs e)
    {
      // An event with no subscribers is null, hence the check.
      if(ValueChanged != null)
      {
        ValueChanged(this, e);
      }//ValueChanged
    }//OnValueChanged

    private void OnValueBeforeChange(object sender, ValueLongEventArgs e)
    {
      if (ValueBeforeChange != null)
      {
        ValueBeforeChange(this, e);
      }//ValueBeforeChange
    }//OnValueBeforeChange
    #endregion





    #region Painting

    // - - DoPaint
    protected override void DoPaint(PaintArgs p)
    {
      Segment7Character displayChar;
      Int32 segmentWidth;
      Int32 leftOffset;
      Boolean overflow;

      p.Graphics.SmoothingMode = SmoothingMode.AntiAlias;

      this.Outline.Draw(p);

      overflow = false;
      // If the hex text is longer than DigitCount, it cannot be shown, and the whole display
      // switches to overflow markers.
      String s = TextFormatInteger.ToString(this.Value.AsLong, TextFormatIntegerStyle.Hexidecimal, this.DigitCount, DigitLeadingStyle);
      if (s.Length > this.DigitCount)
      {
        overflow = true;
      }
      // With width 108, spacing 2 and 6 digits: (108-10)/6 = 16 by integer division. The offset is
      // (108-6*18+2)/2 = 1, which centres the remainder.
      segmentWidth = ((Int32)p.Width - (base.DigitSpacing * (this.DigitCount - 1))) / this.DigitCount;
      leftOffset = ((Int32)p.Width - (this.DigitCount * (segmentWidth + base.DigitSpacing)) + base.DigitSpacing) / 2;
      p.Color = base.Segment.ColorOn;
      p.Left = leftOffset;
      // From here p describes a single digit cell, and OffsetX moves it along for each digit.
      p.Width = segmentWidth;
      for (Int32 i = 0; i < this.DigitCount; i++)
      {
        if (overflow)
        {
          // A negative value shows '<' in every digit; otherwise every digit shows '>'.
          if (Value.AsLong < 0)
          {
            displayChar = Segment.ConvertChar('<');
          }
          else
          {
            displayChar = Segment.ConvertChar('>');
          }
          Segment.Draw(p, displayChar);
        }
        else
        {
          // Without overflow, s[i] needs at least DigitCount characters, one per digit position.
          displayChar = Segment.ConvertChar(s[i]);
          Segment.Draw(p, displayChar);
        }
        // Advances by one cell width plus the spacing, matching the step used for leftOffset.
        p.OffsetX(segmentWidth + base.DigitSpacing);
      }//for

    }//DoPaint
    #endregion

  }//SevenSegmentHexadecimal
  #endregion
}//Solvonex.Instrumentation.Standard
