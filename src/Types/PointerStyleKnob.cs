/*
 * Six knob pointer shapes numbered from zero, from DotSunken 0 to Triangle 5.
 */
namespace Solvonex.Types
{
    public enum PointerStyleKnob : int
    {
        DotSunken,
        DotRaised,
        Dot,
        LineCenter,
        LineCustom,
        Triangle
    }
}
