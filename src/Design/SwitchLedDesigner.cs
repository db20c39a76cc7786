/*
 * Trims the designer's view of a SwitchLed: after the base filter runs, it removes the background
 * image, IME mode and right-to-left properties and their matching change events.
 */
using System.Collections;
using System.Windows.Forms.Design;

namespace Solvonex.Design {
  public class SwitchLedDesigner : ControlDesigner {

    protected override void PostFilterProperties(IDictionary properties) {

      base.PostFilterProperties(properties);

      // Remove unused properties
      properties.Remove("BackgroundImage");
      properties.Remove("ImeMode");
      properties.Remove("RightToLeft");
    } // PostFilterProperties()

    protected override void PostFilterEvents(IDictionary events) {

      // The base filtering runs first, so these entries exist before they are removed.
      base.PostFilterEvents(events);

      // Remove unused events
      events.Remove("BackgroundImageChanged");
      events.Remove("ImeModeChanged");
      events.Remove("RightToLeftChanged");

    } // PostFilterEvents()

  } // SwitchLedDesigner

} // Namespace Solvonex.Design
