/*
 * Slider switch mouse modes; its editor uses these zero-based values as list indexes.
 */
namespace Solvonex.Types
{
    public enum MouseControlStyleSwitchSlider : int
    {
        ClickToGoto,
        DragToDestination
    }
}
