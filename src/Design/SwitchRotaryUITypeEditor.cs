/*
 * Opens the rotary switch editor as a type editor, handing the base editor a new
 * SwitchRotaryEditorPlugIn and the window title to show.
 */
using System.ComponentModel;
using System.Drawing.Design;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using Solvonex.Instrumentation.Standard;


namespace Solvonex.Design
{
	/// <summary>
	/// Summary description for SwitchRotaryUITypeEditor
	/// </summary>
	public class SwitchRotaryUITypeEditor : UITypeEditorBase
	{
        protected override PlugInStandard CreatePlugIn()
        {
            return new SwitchRotaryEditorPlugIn();
        }

        protected override string Title
        {
            get
            {
                return "Switch Rotary Editor";
            }
        }
    }
}
