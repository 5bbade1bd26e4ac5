// Part of the stand-in for GREX (GraitecModelExchange, Graitec's COM library): a type of the objects GREXModelClass reads.
namespace GraitecModelExchange
{
    /// <summary>
    /// A wall, read from a Wall element.
    /// </summary>
    public class GREXWall : GREXSurfaceElement, IGREXWall
    {
    }
}
