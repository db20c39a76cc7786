/*
 * Hands UITypeEditorBase a new DisplayStringEditorPlugIn and the caption "Display String Editor"
 * through its two overrides.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Drawing.Design;

namespace Solvonex.Design
{
	public class DisplayStringUITypeEditor : UITypeEditorBase
	{
		protected override PlugInStandard CreatePlugIn()
		{
			return new DisplayStringEditorPlugIn();
		}

		protected override string Title
		{
			get { return "Display String Editor"; }
		}
	}
}
