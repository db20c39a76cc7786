/*
 * Hides properties and events that have no effect on the led bar from the designer. It deletes
 * their entries from the dictionaries that the base ControlDesigner has already filtered. A name
 * that is not present leaves the dictionary unchanged, since IDictionary.Remove does not throw for
 * a missing key.
 */
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using Solvonex.Classes;

namespace Solvonex.Design
    {
    /// <summary>
    /// Designer for the led bar
    /// </summary>
    public class LedBarDesigner : ControlDesigner
        {
        /// <summary>
        /// Runs after the base filter, so each Remove works on the final property set shown in the
        /// property grid. Font is hidden here, although the single led's designer keeps it visible.
        /// </summary>
        protected override void PostFilterProperties(IDictionary properties)
            {
            base.PostFilterProperties(properties);

            properties.Remove("BackgroundImage");
            properties.Remove("ImeMode");
            properties.Remove("RightToLeft");
            properties.Remove("Text");
            properties.Remove("ForeColor");
            properties.Remove("Font");
            properties.Remove("TabStop");
            properties.Remove("TabIndex");
            }
        protected override void PostFilterEvents(IDictionary events)
            {
            base.PostFilterEvents(events);

            events.Remove("BackgroundImageChanged");
            events.Remove("ImeModeChanged");
            events.Remove("RightToLeftChanged");
            events.Remove("TextChanged");
            events.Remove("ForeColorChanged");
            events.Remove("FontChanged");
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
