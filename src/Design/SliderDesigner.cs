/*
 * Hides four inherited properties and their change events from the designer's property grid and
 * event list by removing those entries after the base designer has built its dictionaries.
 */
using System.Collections;
using System.Windows.Forms.Design;

namespace Solvonex.Design
{
    /// <summary>
    /// Modify design time versions of some properties in this control
    /// </summary>
    public class SliderDesigner : ControlDesigner
    {
        protected override void PostFilterProperties(IDictionary properties)
        {
            // The base filter runs first, so the removals act on the full dictionary it produced.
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
