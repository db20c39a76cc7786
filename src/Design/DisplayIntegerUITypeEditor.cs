/*
 * Connects the DisplayInteger editor page to the shared type-editor base by supplying a new page
 * instance and the dialog title.
 */
using System.Drawing.Design;

using Solvonex.Design.Components;
using Solvonex.Instrumentation.Standard;

namespace Solvonex.Design
{
	#region UITypeEditor
	public class DisplayIntegerUITypeEditor : UITypeEditorBase
	{
		override protected PlugInStandard CreatePlugIn()
		{
			return new DisplayIntegerEditorPlugIn();
		}

		override protected string Title
		{
			get
			{
				return "Display Integer Editor";
			}
		}
	}
	#endregion
}
