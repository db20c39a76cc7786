/*
 * Designer for the integer edit control that trims what the designer shows and limits resizing.
 * After the base filtering has run, it hides text-box events and properties that do not apply,
 * such as Text, Multiline and PasswordChar. While AutoSize is on, it offers no top or bottom
 * sizing handles.
 */
namespace Solvonex.Design
{
    using Solvonex.Classes;
    using System.Collections;
    using System.Windows.Forms.Design;

    public class EditIntegerDesigner : ControlDesigner
    {
        protected override void PostFilterEvents(IDictionary events)
        {
            base.PostFilterEvents(events);
            events.Remove("TextChanged");
            events.Remove("MultilineChanged");
        }

        protected override void PostFilterProperties(IDictionary properties)
        {
            base.PostFilterProperties(properties);
            properties.Remove("BackgroundImage");
            properties.Remove("ImeMode");
            properties.Remove("RightToLeft");
            properties.Remove("Text");
            properties.Remove("CharacterCasing");
            properties.Remove("WordWrap");
            properties.Remove("Lines");
            properties.Remove("Multiline");
            properties.Remove("ScrollBars");
            properties.Remove("AcceptsReturn");
            properties.Remove("AcceptsTab");
            properties.Remove("PasswordChar");
        }

        public override SelectionRules SelectionRules
        {
            get
            {
                // The component must derive from EditBase, or the cast throws. With AutoSize on,
                // both vertical sizing flags are cleared, so the height cannot be dragged in the
                // designer.
                if (((EditBase) base.Component).AutoSize)
                {
                    return (base.SelectionRules & ~SelectionRules.TopSizeable) & ~SelectionRules.BottomSizeable;
                }
                return base.SelectionRules;
            }
        }
    }
}
