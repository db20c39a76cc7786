/*
 * Property grid editor named in ModeComboBoxItemCollection's Editor attribute; it gives
 * UITypeEditorBase the collection editor page and a title.
 */
using System.ComponentModel.Design;
using System.ComponentModel;
using System.Design;
using System.Windows.Forms.Design;
using System.Windows.Forms;

using Solvonex.Instrumentation;

namespace Solvonex.Design
{
    public class ModeComboBoxItemCollectionUITypeEditor : UITypeEditorBase
    {
        protected override PlugInStandard CreatePlugIn()
        {
            return new ModeComboBoxItemCollectionEditorPlugIn();
        }
        protected override string Title
        {
            get
            {
                return "Item Collection Editor";
            }
        }
    }
}
