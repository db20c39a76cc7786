/*
 * Four angular gauge pointer shapes, numbered from zero, starting with ArrowLine.
 */
namespace Solvonex.Types
{
    public enum PointerStyleGaugeAngular : int
    {
        ArrowLine,
        Arrow,
        Line,
        Triangle
    }
}
