/*
 * Hides four inherited properties and their matching change events from the design-time property
 * and event lists of the rotary switch control, leaving the rest of what the base designer
 * exposes.
 */
using Solvonex.Design;
using Solvonex.Instrumentation.Standard;

namespace Solvonex.Design
{
    using System.Collections;
    using System.Windows.Forms.Design;

    public class SwitchRotaryDesigner : ControlDesigner
    {
        protected override void PostFilterProperties(IDictionary properties)
        {
            base.PostFilterProperties(properties);

            // Removal comes after the base call, which fills the dictionary with the entries being
            // removed here.
            properties.Remove("BackgroundImage");
            properties.Remove("ImeMode");
            properties.Remove("RightToLeft");
            properties.Remove("Text");
        }

        protected override void PostFilterEvents(IDictionary events)
        {
            base.PostFilterEvents(events);

            // The removed events pair with the four properties removed in PostFilterProperties.
            events.Remove("BackgroundImageChanged");
            events.Remove("ImeModeChanged");
            events.Remove("RightToLeftChanged");
            events.Remove("TextChanged");
        }
    }
}
