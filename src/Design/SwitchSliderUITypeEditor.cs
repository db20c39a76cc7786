/*
 * Gives the base editor a new SwitchSliderEditorPlugIn page and the window title "Switch Slider
 * Editor".
 */
namespace Solvonex.Design
{
	public class SwitchSliderUITypeEditor: UITypeEditorBase
	{
		protected override PlugInStandard CreatePlugIn() 
		{
			return new SwitchSliderEditorPlugIn();
		}

		protected override string Title 
		{
			get
			{
                return "Switch Slider Editor";
			}
		}
	}
}
