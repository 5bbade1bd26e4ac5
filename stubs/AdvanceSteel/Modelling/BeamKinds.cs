// Stands in for Advance Steel's kinds of beam, which the plug-in only tells apart.
namespace Autodesk.AdvanceSteel.Modelling
{
    /// <summary>A straight beam.</summary>
    public class StraightBeam : Beam
    {
    }

    /// <summary>A compound beam.</summary>
    public class CompoundBeam : Beam
    {
    }

    /// <summary>The base of bent beams.</summary>
    public class BentBeamBase : Beam
    {
    }

    /// <summary>A bent beam.</summary>
    public class BentBeam : BentBeamBase
    {
    }

    /// <summary>A poly beam.</summary>
    public class PolyBeam : Beam
    {
    }

    /// <summary>An unfolded straight beam.</summary>
    public class UnfoldedStraightBeam : StraightBeam
    {
    }
}
