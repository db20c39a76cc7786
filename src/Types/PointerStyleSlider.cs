/*
 * Four slider pointer styles numbered from zero, with Pointer last at 3.
 */
namespace Solvonex.Types
{
    public enum PointerStyleSlider : int
    {
        Bar,
        BarIndicator,
        BarIndicatorLight,
        Pointer
    }
}
