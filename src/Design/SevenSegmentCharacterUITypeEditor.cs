using System.Windows.Forms;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Drawing.Design;

namespace Solvonex.Design
    {
    /// <summary>
    /// This class provides an editor for the SevenSegmentCharacter using a dialog
    /// </summary>  
    public class SevenSegmentCharacterUITypeEditor : UITypeEditorBase
        {
        /// <summary>
        /// Creates a new plugin to be used by this editor.
        /// </summary>
        /// <returns>An installed plugin</returns>
        protected override PlugInStandard CreatePlugIn()
            {
            // A new plug-in is built on every call, so each edit session gets its own controls and
            // freshly loaded combo lists.
            return new SevenSegmentCharacterEditorPlugIn();
            }

        /// <summary>
        /// PlugIn Editor Title
        /// </summary>
        protected override string Title
            {
            // The base editor uses this fixed title for this plug-in's dialog.
            get { return "Seven-Segment Character Editor"; }
            }
        }//End of class
    }//End of namespace
