/*
 * Collection editor page for ModeComboBoxItemCollection; its CreateClassPlugIn supplies a
 * ModeComboBoxItemEditorPlugIn as the page for one item.
 */
using System.Windows.Forms;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.ComponentModel.Design.Serialization;
using System.Design;
using System.Windows.Forms.Design;
using Solvonex.Classes;
using Solvonex.Design;
using Solvonex;
using Solvonex.Instrumentation;

namespace Solvonex.Design
{
    [DesignerCategory("code"), ToolboxItem(false)]
    public class ModeComboBoxItemCollectionEditorPlugIn : PlugInCollection
    {
        protected override PlugInStandard CreateClassPlugIn()
        {
            return new ModeComboBoxItemEditorPlugIn();
        }
    }
}
