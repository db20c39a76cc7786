/*
 * Opens SwitchLed values in a SwitchLedEditorPlugIn panel, and supplies the base editor's plug-in
 * factory and window title.
 */
using Solvonex.Special;
using Solvonex.Classes;

namespace Solvonex.Design
{
  public class SwitchLedUITypeEditor : UITypeEditorBase
  {
    protected override PlugInStandard CreatePlugIn()
    {
        return new SwitchLedEditorPlugIn();
    }

    protected override string Title
    {
        get { return "Switch Led Editor"; }
    }
  }
}
