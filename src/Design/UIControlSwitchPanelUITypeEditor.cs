#region Using directives

using System.ComponentModel;
using System.Drawing.Design;
using System.Windows.Forms;
using System.Windows.Forms.Design;

#endregion

namespace Solvonex.Design
{
   /// <summary>
   /// This class allows you to control the appearance of the editor object.
   /// </summary>
   public class UIControlSwitchPanelUITypeEditor : UITypeEditorBase
   {
      protected override PlugInStandard CreatePlugIn()
      {
		  // A new page for every EditValue call, so no control state carries over between edits.
		  return (new UIControlSwitchPanelEditorPlugIn());
      }

      protected override string Title
      {  get { return "UI Control Editor"; } }
   }
}
