/*
 * Opens the digits editor: it supplies an OdometerDigitsEditorPlugIn as the panel and "Digits
 * Editor" as the title for the base editor.
 */
using System.ComponentModel;
using System.Windows.Forms;
using System.Windows.Forms.Design;

namespace Solvonex.Design
{
	public class OdometerDigitsUITypeEditor : UITypeEditorBase
	{
        protected override PlugInStandard CreatePlugIn()
        {
            return new OdometerDigitsEditorPlugIn();
        }

        protected override string Title
        {
            get { return "Digits Editor"; }
        }
    }
}
