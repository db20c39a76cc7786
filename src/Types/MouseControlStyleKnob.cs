/*
 * Two knob mouse modes, numbered from zero: ClickToGoto 0, DragToDestination 1.
 */
namespace Solvonex.Types
{
    public enum MouseControlStyleKnob : int
    {
        ClickToGoto,
        DragToDestination
    }
}
