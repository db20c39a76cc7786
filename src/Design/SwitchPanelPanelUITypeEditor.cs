#region Using directives

using System.ComponentModel.Design;

#endregion

namespace Solvonex.Design
{
	/// <summary>
	/// SwitchPanel Panel UITypeEditor
	/// </summary>
	/// <remarks>
	/// This class allows the IDE to know that there is a plug in available.
	/// </remarks>
	public class SwitchPanelPanelUITypeEditor : UITypeEditorBase
	{
		/// <summary>
		/// Override Title
		/// </summary>
		/// <remarks>
		/// This will be the name of the plugin when called from the IDE.
		/// </remarks>
		protected override string Title
		{
			get
			{
				// Fixed text, so every call returns the same title.
				return "Panel Editor";
			}
		}

		/// <summary>
		/// Create Plug In
		/// </summary>
		protected override PlugInStandard CreatePlugIn()
		{
			// A new plug-in instance is created on every call; this class keeps no reference to
			// it.
			return new SwitchPanelPanelEditorPlugIn();
		}
	}
}
