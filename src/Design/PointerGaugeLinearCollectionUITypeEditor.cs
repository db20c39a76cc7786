/*
 * Design-time editor for the pointer collection; it creates the collection plug-in and gives the
 * editor window its title.
 */
using Solvonex.Design;
using Solvonex.Classes;

namespace Solvonex.Design
{
	public class PointerGaugeLinearCollectionUITypeEditor : UITypeEditorBase
	{
		protected override PlugInStandard CreatePlugIn()
		{
			return new PointerGaugeLinearCollectionEditorPlugIn();
		}

		protected override string Title
		{
			get
			{
				return "Pointer Collection Editor";
			}
		}
	}
}
