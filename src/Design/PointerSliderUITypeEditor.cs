/*
 * Creates the pointer slider editor plug-in and gives the editor its title.
 */
namespace Solvonex.Design
{
	public class PointerSliderUITypeEditor: UITypeEditorBase
	{
		protected override PlugInStandard CreatePlugIn()
		{
			return new PointerSliderEditorPlugIn();
		}

		protected override string Title
		{
			get
			{
				return "Pointer Editor";
			}
		}
	}
}
