/*
 * Two rotary switch pointer styles, numbered from zero: Pointer 0, Bar 1.
 */
namespace Solvonex.Types
{
    public enum PointerStyleSwitchRotary : int
    {
        Pointer,
        Bar
    }
}
