/*
 * Design-time behavior for ModeComboBox. It hides combo box properties and events that the control
 * manages itself, such as the list source, drop-down style, text and selection events, so they
 * cannot be set from the property grid. It also limits resizing to the width.
 */
using System.Collections;
using System.ComponentModel.Design;
using System.Windows.Forms.Design;
using System.Windows.Forms;
using Solvonex.Instrumentation;

namespace Solvonex.Design
{
    public class ModeComboBoxDesigner : ControlDesigner
    {
        protected override void PostFilterProperties(IDictionary properties)
        {
            // The base filter runs first, so these removals act on its finished set of properties.
            base.PostFilterProperties(properties);
            properties.Remove("BackgroundImage");
            properties.Remove("DataSource");
            properties.Remove("DisplayMember");
            properties.Remove("DrawMode");
            properties.Remove("DropDownStyle");
            properties.Remove("ImeMode");
            properties.Remove("MaxLength");
            properties.Remove("RightToLeft");
            properties.Remove("Sorted");
            properties.Remove("Text");
            properties.Remove("ValueMember");
        }
    
        protected override void PostFilterEvents(IDictionary events)
        {
            base.PostFilterEvents(events);
            events.Remove("DataSourceChanged");
            events.Remove("DisplayMemberChanged");
            events.Remove("DrawItem");
            events.Remove("DropDownStyleChanged");
            events.Remove("MeasureItem");
            events.Remove("RightToLeftChanged");
            events.Remove("SelectedIndexChanged");
            events.Remove("SelectedValueChanged");
            events.Remove("SelectionChangeCommitted");
            events.Remove("StyleChanged");
            events.Remove("TextChanged");
            events.Remove("ValueMemberChanged");
        }

        public override SelectionRules SelectionRules
        {
            get
            {
                // Clearing the top and bottom sizing flags leaves only the side edges draggable,
                // so the designer changes the width but never the height.
                return base.SelectionRules & ~SelectionRules.TopSizeable & ~SelectionRules.BottomSizeable;
            }
        }
    }
}
