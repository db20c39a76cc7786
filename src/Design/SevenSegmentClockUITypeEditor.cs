/*
 * Supplies the design-time editor for the seven-segment clock by overriding the two
 * UITypeEditorBase hooks: the plug-in it hosts and the window title.
 */
using System.Windows.Forms.Design;
using System.Drawing.Design;
using System.Windows.Forms.Design.Behavior;
using Solvonex.Instrumentation.Standard;

namespace Solvonex.Design
{
  public class SevenSegmentClockUITypeEditor : UITypeEditorBase
  {
    protected override PlugInStandard CreatePlugIn()
    {
        return new SevenSegmentClockEditorPlugIn();
    }

    protected override string Title
    {
        get
        {
            return "Seven-Segment Clock Editor";
        }
    }//Title
  }//SevenSegmentClockUITypeEditor()
}//Solvonex.Design
