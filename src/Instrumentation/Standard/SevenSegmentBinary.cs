/*
 * Seven-segment display control that shows a long integer as binary digits, with one character
 * cell per digit. The constructor validates a license and calls the base DoCreate. CreateObjects
 * builds the ValueLong, registers it as a sub-object and forwards its change events as this
 * control's ValueChanged and ValueBeforeChange. DigitCount and DigitLeadingStyle pass through the
 * base property-default helpers and report changes through DoPropertyChange. A change to digit
 * count, spacing or segment size triggers a new auto size. DoPaint draws the outline, formats the
 * value as binary text and lays the characters out in equal cells. SevenSegmentBinaryDesigner
 * hides a set of inherited properties and events from the designer.
 */
using Solvonex.Classes;
using Solvonex.Delegates;
using Solvonex.Design;
using Solvonex.Types;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.ComponentModel;
using System.Windows.Forms;

namespace Solvonex.Instrumentation.Standard
{

/// <summary>
/// These attributes tie the control to its designer, UI type editor and license provider. They also
/// make ValueChanged the default event.
/// </summary>
[global::System.Drawing.ToolboxBitmap(typeof(ToolboxBitmaps.Access), "SevenSegmentBinary.bmp"), global::System.ComponentModel.Description("SevenSegmentBinary"), global::System.ComponentModel.Designer(typeof(global::Solvonex.Design.SevenSegmentBinaryDesigner)), global::System.ComponentModel.Editor(typeof(global::Solvonex.Design.SevenSegmentBinaryUITypeEditor), typeof(global::System.Drawing.Design.UITypeEditor)), global::System.ComponentModel.DefaultProperty("Name"), global::System.ComponentModel.DefaultEvent("ValueChanged"), global::System.ComponentModel.DesignerCategory("code"), global::System.ComponentModel.LicenseProvider(typeof(SolvonexLicenseProviderStd))]
public class SevenSegmentBinary : Classes.SevenSegmentBase
{

    /// <summary>
    /// The license is held for the life of the control and released in Dispose.
    /// </summary>
    private global::System.ComponentModel.License m_License;
    private Solvonex.Classes.ValueLong m_Value;
    private Solvonex.Types.LeadingStyle m_DigitLeadingStyle;
    private int m_DigitCount;

    public SevenSegmentBinary() : base()
    {

        // LicenseManager.Validate throws when no valid license is granted, so in that case
        // DoCreate is not reached.
        m_License = global::System.ComponentModel.LicenseManager.Validate(typeof(SevenSegmentBinary), this);
        base.DoCreate();
        //End Sub
    }
    //SevenSegmentBinary

    ~SevenSegmentBinary()
    {

        // On the finalizer path, disposing is false. The license cleanup in Dispose runs either
        // way.
        Dispose(false);
        //End Sub
    }
    //Finalize

    protected override void Dispose(bool disposing)
    {

        //Remove the license var
        if (object.ReferenceEquals(m_License, null) == false)
        {

            // Setting the field to null after disposing makes a later call, such as Dispose
            // followed by the finalizer, skip this step.
            m_License.Dispose();
            m_License = null;
        }
        //End If
        base.Dispose(disposing);
        //End Sub
    }

    protected override void CreateObjects()
    {

        base.CreateObjects();
        // The Value property returns m_Value, so AddSubClass and the handlers below attach to the
        // object just created. The Value setter later copies only the number, so these
        // subscriptions stay in place.
        m_Value = new Solvonex.Classes.ValueLong();
        AddSubClass(Value);
        Value.Changing += OnValueBeforeChange;
        Value.Changed += OnValueChanged;
        //End Sub
    }
    //CreateObjects

    protected override void SetDefaults()
    {

        base.SetDefaults();
        // DoPaint falls back to overflow markers when the formatted text is longer than this
        // count.
        DigitCount = 6;
        DigitLeadingStyle = Solvonex.Types.LeadingStyle.Spaces;
        base.Outline.Thickness = 3;
        base.Outline.Color = Color.Black;
        //End Sub
    }
    //SetDefaults

    protected override global::System.Drawing.Size DefaultSize
    {
        get
        {

            return new System.Drawing.Size(108, 31);
            //End Get
        }
    }
    //DefaultSize

    protected override System.Drawing.Size CalculateAutoSize(int innerWidth, int innerHeight)
    {

        System.Drawing.Size charSize;

        charSize = base.Segment.GetRequiredSize(Solvonex.Types.Segment7Character.Size8);
        // The width gives each of the DigitCount cells the width of a size-8 character plus
        // DigitSpacing plus one pixel, then removes the trailing spacing. For example, a 10-pixel
        // character, spacing 2 and 6 digits give (10 + 2 + 1) * 6 - 2 = 76. The height adds one
        // pixel to the character height.
        return new System.Drawing.Size(((charSize.Width + DigitSpacing) + 1) * DigitCount - DigitSpacing, charSize.Height + 1);
        //End Function
    }
    //CalculateAutoSize

    protected override void PropertyChangedHook(object sender, string propertyName)
    {

        // Only these three changes lead to a new auto size. Every notification still passes on to
        // the base hook at the end.
        if (object.ReferenceEquals(sender, this) && global::System.String.CompareOrdinal(propertyName, "DigitCount") == 0)
        {

            //Size re-computation or default size
            base.DoAutoSize();
        }
        //End If
        if (object.ReferenceEquals(sender, this) && global::System.String.CompareOrdinal(propertyName, "DigitSpacing") == 0)
        {

            //Size re-computation or default size
            base.DoAutoSize();
        }
        //End If
        if (object.ReferenceEquals(sender, base.Segment) && global::System.String.CompareOrdinal(propertyName, "Size") == 0)
        {

            //Size re-computation or default size
            base.DoAutoSize();
        }
        //End If
        base.PropertyChangedHook(sender, propertyName);
        //End Sub
    }
    //PropertyChangedHook

    [global::System.ComponentModel.Category("Solvonex")]
    public event ValueLongEventHandler ValueChanged;

    /// <summary>
    /// ValueBeforeChange is raised from the value object's Changing event, and ValueChanged from
    /// its Changed event. Both pass this control as sender, with the event args they received.
    /// </summary>
    [global::System.ComponentModel.Category("Solvonex")]
    public event ValueLongEventHandler ValueBeforeChange;

    /// <summary>
    /// ShouldSerializeValue and ResetValue follow the designer's ShouldSerialize and Reset naming
    /// pattern for the Value property. Both hand the work to the value object itself.
    /// </summary>
    private bool ShouldSerializeValue()
    {

        return Value.ShouldSerialize();
        //End Function
    }
    //ShouldSerializeValue

    private void ResetValue()
    {

        Value.ResetToDefault();
        //End Sub
    }
    //ResetValue

    [global::System.ComponentModel.Category("Solvonex"), global::System.ComponentModel.Description(""), global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
    public ValueLong Value
    {

        get
        {

            return m_Value;
            //End Get
        }
        set
        {

            // Only the number is copied into the existing object, so the registration and event
            // handlers set up in CreateObjects stay on the same instance.
            m_Value.AsLong = value.AsLong;
            //End Set
        }
    }
    //Value

    private bool ShouldSerializeDigitLeadingStyle()
    {

        return base.PropertyShouldSerialize("DigitLeadingStyle");
        //End Function
    }
    //ShouldSerializeDigitLeadingStyle

    private void ResetDigitLeadingStyle()
    {

        base.PropertyReset("DigitLeadingStyle");
        //End Sub
    }
    //ResetDigitLeadingStyle

    [global::System.ComponentModel.RefreshProperties(System.ComponentModel.RefreshProperties.All), global::System.ComponentModel.Description(""), global::System.ComponentModel.Category("Solvonex")]
    public LeadingStyle DigitLeadingStyle
    {

        get
        {

            return m_DigitLeadingStyle;
            //End Get
        }
        set
        {

            // PropertyUpdateDefault runs on every set, before the equality check, so it also sees
            // unchanged values. The change notification is raised only when the value actually
            // differs.
            base.PropertyUpdateDefault("DigitLeadingStyle", value);
            if (DigitLeadingStyle != value)
            {

                m_DigitLeadingStyle = value;
                //Generic change event
                base.DoPropertyChange(this, "DigitLeadingStyle");
            }
            //End If
            //End Set
        }
    }
    //DigitLeadingStyle

    private bool ShouldSerializeDigitCount()
    {

        return base.PropertyShouldSerialize("DigitCount");
        //End Function
    }
    //ShouldSerializeDigitCount

    private void ResetDigitCount()
    {

        base.PropertyReset("DigitCount");
        //End Sub
    }
    //ResetDigitCount

    [global::System.ComponentModel.RefreshProperties(System.ComponentModel.RefreshProperties.All), global::System.ComponentModel.Description(""), global::System.ComponentModel.Category("Solvonex")]
    public int DigitCount
    {

        get
        {

            return m_DigitCount;
            //End Get
        }
        set
        {

            base.PropertyUpdateDefault("DigitCount", value);
            // Outside loading, a count below 1 is reported through ThrowStreamingSafeException.
            // The clamp below then forces any count below 1 up to 1. This keeps DigitCount at
            // least 1, which DoPaint divides by.
            if (value < 1 && base.Loading == false)
            {

                //Throw the exception
                base.ThrowStreamingSafeException("DigitCount value must be 1 or greater.");
            }
            //End If
            if (value < 1)
            {

                value = 1;
            }
            //End If
            if (DigitCount != value)
            {

                m_DigitCount = value;
                //Generic change event
                base.DoPropertyChange(this, "DigitCount");
            }
            //End If
            //End Set
        }
    }
    //DigitCount

    private void OnValueChanged(object sender, Classes.ValueLongEventArgs e)
    {

        // The handler is checked for null first, because raising an event that has no subscribers
        // would fail.
        if (object.ReferenceEquals(ValueChanged, null) == false)
        {

            ValueChanged(this, e);
        }
        //End If
        //End Sub
    }
    //OnValueChanged

    private void OnValueBeforeChange(object sender, Classes.ValueLongEventArgs e)
    {

        if (object.ReferenceEquals(ValueBeforeChange, null) == false)
        {

            ValueBeforeChange(this, e);
        }
        //End If
        //End Sub
    }
    //OnValueBeforeChange

    protected override void DoPaint(Classes.PaintArgs p)
    {

        string text;

        // Anti-aliasing is set before anything is drawn, so both the outline and the segments are
        // smoothed. The outline is drawn first so that the digits paint over it.
        p.Graphics.SmoothingMode = SmoothingMode.AntiAlias;
        base.Outline.Draw(p);
        text = Classes.TextFormatInteger.ToString(Value.AsLong, Solvonex.Types.TextFormatIntegerStyle.Binary, DigitCount, DigitLeadingStyle);
        int leftOffset;
        int digitWidth;
        bool tooBig;

        // tooBig is true when the binary text needs more characters than there are cells. In that
        // case every cell shows '<' for a negative value or '>' otherwise, instead of a cut-off
        // number.
        tooBig = text.Length > DigitCount;
        // The cell width is what remains after the DigitCount - 1 gaps, split evenly by integer
        // division. For example, width 103, spacing 2 and 6 digits give (103 - 10) / 6 = 15.
        digitWidth = ((int)p.Width - (DigitSpacing * (DigitCount - 1))) / DigitCount;
        // The remainder is split to centre the row. Continuing the example, (103 - 6 * 17 + 2) / 2
        // = 1, so the first cell starts one pixel in.
        leftOffset = (((int)p.Width - ((DigitCount) * (digitWidth + DigitSpacing))) + DigitSpacing) / 2;
        p.Color = Segment.ColorOn;
        // p.Width is narrowed to a single cell only after both values have been computed from the
        // full width.
        p.Width = digitWidth;
        p.Left = leftOffset;
        for (int x = 0; x < DigitCount; x++)
        {
            if (tooBig)
            {

                if (Value.AsLong < 0)
                {

                    Segment.Draw(p, Segment.ConvertChar('<'));
                }
                else
                {

                    Segment.Draw(p, Segment.ConvertChar('>'));
                }
                //End If
            }
            else
            {

                Segment.Draw(p, Segment.ConvertChar(text[x]));
            }
            //End If
            p.OffsetX(digitWidth + DigitSpacing);
        }
        //End Sub
    }
    //DoPaint
}
//SevenSegmentBinary

}

namespace Solvonex.Design
{

/// <summary>
/// This designer trims the properties and events shown for SevenSegmentBinary.
/// </summary>
public class SevenSegmentBinaryDesigner : ControlDesigner
{


    //Designer used to remove some properties and events from the designer.
    protected override void PostFilterProperties(System.Collections.IDictionary properties)
    {

        // The base filter runs first. Removing a key that is not present leaves the dictionary
        // unchanged.
        base.PostFilterProperties(properties);
        //System Properties...
        properties.Remove("BackgroundImage");
        properties.Remove("ImeMode");
        properties.Remove("RightToLeft");
        properties.Remove("Text");
        properties.Remove("Font");
        properties.Remove("ForeColor");
        properties.Remove("TabStop");
        properties.Remove("TabIndex");
        properties.Remove("CausesValidation");
        //End Sub
    }
    //PostFilterProperties

    //Designer used to remove some properties and events from the designer.
    protected override void PostFilterEvents(System.Collections.IDictionary events)
    {

        // Keyboard, focus and validation events are removed, along with the change events of the
        // properties hidden above.
        base.PostFilterEvents(events);
        events.Remove("BackgroundImageChanged");
        events.Remove("ImeModeChanged");
        events.Remove("RightToLeftChanged");
        events.Remove("TextChanged");
        events.Remove("FontChanged");
        events.Remove("ForeColorChanged");
        events.Remove("TabStopChanged");
        events.Remove("TabIndexChanged");
        events.Remove("KeyDown");
        events.Remove("KeyUp");
        events.Remove("KeyPress");
        events.Remove("Enter");
        events.Remove("Leave");
        events.Remove("CausesValidationChanged");
        events.Remove("Validating");
        events.Remove("Validated");
        //End Sub
    }
    //PostFilterEvents
}
//SevenSegmentBinaryDesigner

}
