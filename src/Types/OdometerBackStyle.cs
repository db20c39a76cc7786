/*
 * Three odometer background styles numbered from zero, with None last at 2.
 */
namespace Solvonex.Types
{
    public enum OdometerBackStyle : int
    {
        Gradient,
        Flat,
        None
    }
}
