/*
 * Links the pointer collection editor to the per-pointer editor: CreateClassPlugIn gives
 * PlugInCollection a new PointerGaugeLinearEditorPlugIn each time it is called.
 */
using System.Windows.Forms;
using Solvonex.Design;
using Solvonex.Classes;
using Solvonex.Types;

namespace Solvonex.Design
{
	[System.ComponentModel.ToolboxItem(false), System.ComponentModel.DesignerCategory("code")]
	public class PointerGaugeLinearCollectionEditorPlugIn : PlugInCollection
	{
		protected override PlugInStandard CreateClassPlugIn ()
		{
			return new PointerGaugeLinearEditorPlugIn ();
		}
    }
}
