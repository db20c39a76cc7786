/*
 * Supplies the led bar's property editor: CreatePlugIn returns a new LedBarEditorPlugIn on each
 * call, and Title returns the editor's title text.
 */
using System.Drawing.Design;
using Solvonex.Classes;
using Solvonex.Instrumentation.Standard;

namespace Solvonex.Design
    {
    /// <summary>
    /// Led bar type editor
    /// </summary>
    public class LedBarUITypeEditor : UITypeEditorBase
        {
        protected override PlugInStandard CreatePlugIn()
            {
            return new LedBarEditorPlugIn();
            }
        protected override string Title
            {
            get { return "Led Bar Editor";	}
            }
        }
    }
