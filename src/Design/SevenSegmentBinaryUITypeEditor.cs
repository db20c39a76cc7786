using System.Windows.Forms;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Drawing.Design;

namespace Solvonex.Design
    {
    /// <summary>
    /// This class provides an editor for the SevenSegmentBinary using a dialog
    /// </summary>  
    public class SevenSegmentBinaryUITypeEditor : UITypeEditorBase
        {
        /// <summary>
        /// Creates a new plugin to be used by this editor.
        /// </summary>
        /// <returns>An installed plugin</returns>
        protected override PlugInStandard CreatePlugIn()
            {
            // A new plug-in is built on every call, so each edit session starts with freshly
            // created controls and freshly loaded combo lists.
            return new SevenSegmentBinaryEditorPlugIn();
            }

        /// <summary>
        /// PlugIn Editor Title
        /// </summary>
        protected override string Title
            {
            // The base editor uses this fixed title for this plug-in's dialog.
            get { return "Seven-Segment Binary Editor"; }
            }
        }//End of class
    }//End of namespace
