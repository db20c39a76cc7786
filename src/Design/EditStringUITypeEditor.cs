/*
 * Connects EditStringEditorPlugIn to the shared editor base by supplying the panel it creates and
 * its title.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Windows.Forms;
using System.Windows.Forms.Design;

namespace Solvonex.Design
{
	public class EditStringUITypeEditor : UITypeEditorBase
	{
		protected override PlugInStandard CreatePlugIn()
		{
			return new EditStringEditorPlugIn();
		}

		protected override string Title {get{return "Edit String Editor";}}
	}
}
