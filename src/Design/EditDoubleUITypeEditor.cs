/*
 * Design-time editor that gives its base a fresh EditDoubleEditorPlugIn on each CreatePlugIn call,
 * titled "Edit Double Editor".
 */
namespace Solvonex.Design
{
    using System;

    public class EditDoubleUITypeEditor : UITypeEditorBase
    {
        protected override PlugInStandard CreatePlugIn()
        {
            return new EditDoubleEditorPlugIn();
        }

        protected override string Title
        {
            get
            {
                return "Edit Double Editor";
            }
        }
    }
}
