/*
 * Builds the type editor for the seven-segment integer control by giving the base class a new
 * editor panel and a fixed title.
 */
namespace Solvonex.Design
{
    public class SevenSegmentIntegerUITypeEditor : UITypeEditorBase
    {
        #region UI Editor
        protected override PlugInStandard CreatePlugIn()
        {
            return new SevenSegmentIntegerEditorPlugIn();
        }

        protected override string Title
        {
            get
            {
                return "Seven-Segment Integer Editor";
            }
        }
        #endregion
    }
}
