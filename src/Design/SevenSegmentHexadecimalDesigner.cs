/*
 * Hides inherited members that do not apply to the hexadecimal seven-segment control, so the
 * designer shows neither those properties nor those events. Each override lets the base class
 * build its dictionary first and then deletes entries by name.
 */
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using System.Windows.Forms.Design;

using Solvonex.Instrumentation.Standard;
using Solvonex.Classes;
using Solvonex.Special;
using Solvonex.Delegates;
using Solvonex.Design.Components;

namespace Solvonex.Design
{
  public class SevenSegmentHexadecimalDesigner : ControlDesigner
  {
    protected override void PostFilterProperties(IDictionary properties)
    {
      // Base filtering runs first, so the removals below act on its finished dictionary. Removing
      // a key that is not present leaves the dictionary unchanged.
      base.PostFilterProperties(properties);
      // Remove the specified base Properties.
      properties.Remove("BackgroundImage");
      properties.Remove("ImeMode");
      properties.Remove("RightToLeft");
      properties.Remove("Text");
      properties.Remove("Font");
      properties.Remove("ForeColor");
      properties.Remove("TabStop");
      properties.Remove("TabIndex");
      properties.Remove("CausesValidation");
    }// PostFilterProperties

    protected override void PostFilterEvents(IDictionary events)
    {
      // Same order as for properties. The key, focus, enter/leave and validation events go with
      // the properties hidden above.
      base.PostFilterEvents(events);
      // Remove the specified base Events.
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
    }//PostFilterEvents
  }//class
}//namespace
