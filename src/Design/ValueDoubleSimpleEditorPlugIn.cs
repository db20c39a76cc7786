using System.ComponentModel;

namespace Solvonex.Design
{
    /// <summary>
    /// The page of a ValueDouble where a control's editor shows it among its tabs: the same one input as ValueDoubleEditorPlugIn
    /// </summary>
    [ToolboxItem(false)]
    [DesignerCategory("Form")]
    public class ValueDoubleSimpleEditorPlugIn : ValueDoubleEditorPlugIn
    {
    }
}
