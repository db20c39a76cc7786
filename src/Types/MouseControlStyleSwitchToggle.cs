/*
 * Toggle switch mouse modes, 0 to 2; its editor uses them as list indexes.
 */
namespace Solvonex.Types
{
    public enum MouseControlStyleSwitchToggle : int
    {
        ClickToToggle,
        ClickDestination,
        DragToDestination
    }
}
