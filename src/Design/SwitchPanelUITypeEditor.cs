/*
 * Supplies the SwitchPanelEditorPlugIn page and the title "Switch Panel Editor" to the shared
 * type-editor base.
 */
namespace Solvonex.Design
{
	public class SwitchPanelUITypeEditor : UITypeEditorBase
	{
		protected override PlugInStandard CreatePlugIn()
		{
			return new SwitchPanelEditorPlugIn();
		}

		protected override string Title
		{
			get
			{
				return "Switch Panel Editor";
			}
		}
	}
}
