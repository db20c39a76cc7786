/*
 * Designer of the linear gauge. It builds on the Solvonex ControlDesigner, so it keeps the "Editor
 * (Custom)" verb and the double-click action. After the base filtering, it hides inherited Control
 * members the gauge leaves out, such as Text and BackgroundImage, and drops the keyboard, focus
 * and validation events too.
 */
namespace Solvonex.Design
{
    using System.Collections;
    using System.Windows.Forms.Design;

    public class GaugeLinearDesigner : ControlDesigner
    {
        protected override void PostFilterProperties(IDictionary properties)
        {
            // The base runs first so that these removals act on the full list. IDictionary.Remove
            // leaves the dictionary unchanged when a key is absent.
            base.PostFilterProperties(properties);
            properties.Remove("BackgroundImage");
            properties.Remove("ImeMode");
            properties.Remove("RightToLeft");
            properties.Remove("Text");
            properties.Remove("TabStop");
            properties.Remove("TabIndex");
            properties.Remove("CausesValidation");
        }

        protected override void PostFilterEvents(IDictionary events)
        {
            // The same order applies here: base filtering first, then these removals.
            base.PostFilterEvents(events);
            events.Remove("BackgroundImageChanged");
            events.Remove("ImeModeChanged");
            events.Remove("RightToLeftChanged");
            events.Remove("TextChanged");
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
        }
    }
}
