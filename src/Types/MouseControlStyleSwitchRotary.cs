/*
 * Rotary switch mouse modes; its editor uses these zero-based values as list indexes.
 */
namespace Solvonex.Types
{
    public enum MouseControlStyleSwitchRotary : int
    {
        ClickToGoto,
        DragToDestination
    }
}
