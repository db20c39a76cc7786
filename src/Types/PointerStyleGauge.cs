/*
 * Five gauge pointer shapes numbered from zero, from Pointer 0 to Tube 4.
 */
namespace Solvonex.Types
{
    public enum PointerStyleGauge : int
    {
        Pointer,
        Triangle,
        TLine,
        ColorBar,
        Tube
    }
}
