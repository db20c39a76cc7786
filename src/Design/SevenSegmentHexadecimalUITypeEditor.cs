/*
 * Supplies the design-time editor for SevenSegmentHexadecimal, returning its editor plug-in and
 * window title to UITypeEditorBase.
 */
using System.Windows.Forms.Design;
using System.ComponentModel;
using Solvonex.Instrumentation.Standard;

namespace Solvonex.Design
{
  public class SevenSegmentHexadecimalUITypeEditor : UITypeEditorBase
  {
    protected override PlugInStandard CreatePlugIn()
    {
            return new SevenSegmentHexadecimalEditorPlugIn();
    }

    protected override string Title
    {
        get
        {
            return "Seven-Segment Hexadecimal Editor";
        }
    }//Title
  }//SevenSegmentHexadecimalUITypeEditor()
}//Solvonex.Design
