/*
 * Design-time support for the Odometer control that hides inherited members from the property grid
 * and the event list. The hidden members are the background image, IME mode, right-to-left, text,
 * tab order and validation, together with the key, enter and leave events. Each override calls the
 * base first, so the standard filtering runs before these entries are removed.
 */
using System.ComponentModel.Design;
using System.Security.Permissions;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using System.Windows.Forms.Design.Behavior;
using System.Drawing.Design;
using System.ComponentModel.Design.Serialization;
using System.Collections;
using Solvonex.Types;
using Solvonex.Classes;
using Solvonex.Special;
using Solvonex.Delegates;

using Solvonex.Design.Components;

namespace Solvonex.Design
{
    public class OdometerDesigner : ControlDesigner 
    {
        protected override void PostFilterProperties(IDictionary properties)
        {
            base.PostFilterProperties(properties);

            // Remove unused properties...
            properties.Remove("BackgroundImage");
            properties.Remove("ImeMode");
            properties.Remove("RightToLeft");
            properties.Remove("Text");
            properties.Remove("TabStop");
            properties.Remove("TabIndex");
            properties.Remove("CausesValidation");
        }

        protected override void PostFilterEvents(System.Collections.IDictionary events)
        {
            base.PostFilterEvents(events);

            // Remove unused events...
            events.Remove("BackgroundImageChanged");
            events.Remove("ImeModeChanged");
            events.Remove("RightToLeftChanged");
            events.Remove("TextChanged");
            events.Remove("TabStopChanged");
            events.Remove("TabIndexChanged");
            // With TabStop and TabIndex hidden, the keyboard and focus events are hidden as well.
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
