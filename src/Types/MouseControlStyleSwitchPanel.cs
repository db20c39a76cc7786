/*
 * Three switch panel mouse modes, numbered from zero, with All last at 2.
 */
namespace Solvonex.Types
{
    public enum MouseControlStyleSwitchPanel : int
    {
        DragToDestination,
        ClickLabel,
        All
    }
}
