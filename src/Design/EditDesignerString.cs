using System.Collections;
using System.ComponentModel;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Windows.Forms.Design;

using Solvonex.Classes;

namespace Solvonex.Design
{
    /// <summary>
    /// Designer for Solvonex windows forms controls
    /// </summary>
    public class EditDesignerString : ControlDesigner
    {
        /// <summary>
        /// override properties to remove text box properties that do not apply
        /// </summary>
        /// <param name="properties">Dictionary of properties</param>
        protected override void PostFilterProperties(IDictionary properties)
        {
            //Make call to base
            base.PostFilterProperties(properties);

            // These text box properties are hidden from the property grid. A name that is not
            // present is simply skipped.
            properties.Remove("BackgroundImage");
            properties.Remove("ImeMode");
            properties.Remove("Text");
            properties.Remove("CharacterCasing");
            properties.Remove("WordWrap");
            properties.Remove("Lines");
            properties.Remove("Multiline");
            properties.Remove("ScrollBars");
            properties.Remove("AcceptsReturn");
            properties.Remove("AcceptsTab");
        }

        /// <summary>
        /// Filter events
        /// </summary>
        /// <param name="events"></param>
        protected override void PostFilterEvents(IDictionary events)
        {
            //Make call to base
            base.PostFilterEvents(events);

            // These events are hidden alongside Text and Multiline, whose properties were removed
            // above.
            events.Remove("TextChanged");
            events.Remove("MultilineChanged");
        }



        /// <summary>
        /// Getter for selection rules when the AutoSize property is set to true
        /// </summary>
        public override SelectionRules SelectionRules
        {
            get
            {
                // Component must be an EditBase, or this throws. With AutoSize on, the control
                // sets its own height, so only the top and bottom grips are dropped and width
                // stays resizable.
                if ((Component as EditBase).AutoSize == true)
                    return base.SelectionRules & ~SelectionRules.TopSizeable & ~SelectionRules.BottomSizeable;
                else
                    return base.SelectionRules;
            }
        }
    }
}
