/*
 * Two slider mouse modes, numbered from zero: ClickToGoto 0, Slide 1.
 */
namespace Solvonex.Types
{
    public enum MouseControlStyleSlider : int
    {
        ClickToGoto,
        Slide
    }
}
