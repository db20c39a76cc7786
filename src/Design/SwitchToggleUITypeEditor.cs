/*
 * Gives the base editor a new SwitchToggleEditorPlugIn page and the window title "Switch Toggle
 * Editor".
 */
namespace Solvonex.Design
{
	public class SwitchToggleUITypeEditor: UITypeEditorBase
	{
		protected override PlugInStandard CreatePlugIn() 
		{
			return new SwitchToggleEditorPlugIn();
		}

		protected override string Title 
		{
			get
			{
                return "Switch Toggle Editor";
			}
		}
	}
}
