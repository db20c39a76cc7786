/*
 * Two knob body looks, numbered from zero: Raised 0, RaisedEdge 1.
 */
namespace Solvonex.Types
{
    public enum KnobBodyStyle : int
    {
        Raised,
        RaisedEdge
    }
}
