/*
 * Designer for SwitchPanel that hides four properties from the design surface: background image,
 * IME mode, right-to-left and text. It also hides their change events.
 */
using Solvonex.Instrumentation.Standard;
using System.Collections;

namespace Solvonex.Design
{
    public class SwitchPanelDesigner : ControlDesigner
    {
        protected override void PostFilterProperties(IDictionary properties)
        {
            // The base class filters first, so these removals apply to the final list;
            // IDictionary.Remove leaves the dictionary unchanged when a name is absent.
            base.PostFilterProperties(properties);
            
            properties.Remove("BackgroundImage");
            properties.Remove("ImeMode");
            properties.Remove("RightToLeft");
            properties.Remove("Text");
        }

        protected override void PostFilterEvents(IDictionary events)
        {
            base.PostFilterEvents(events);
            events.Remove("BackgroundImageChanged");
            events.Remove("ImeModeChanged");
            events.Remove("RightToLeftChanged");
            events.Remove("TextChanged");
        }
    }
}
