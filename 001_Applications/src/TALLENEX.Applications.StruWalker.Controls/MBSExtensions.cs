using TALLENEX.Shared.Geometry.SolidModel;
using StruMIS.BIMReview.Interop.MBS;
using System.Linq;

namespace TALLENEX.Applications.StruWalker.Controls
{
    public static class MBSExtensions
    {
        public static TALLENEX.Shared.Geometry.Vector3 AsVector3(this Point point)
        {
            return new TALLENEX.Shared.Geometry.Vector3(point.X, point.Y, point.Z);
        }

        /// <summary>
        /// An edge missing either coedge makes this true; a solid with an empty EdgeList returns
        /// false.
        /// </summary>
        public static bool HasMissingCoedges(this BrepSolid solid)
        {
            // the number of edges with no forward coedge or no reverse coedge is > 0
            return solid.EdgeList.Where(edge=>edge.ForwardCoedge == null || edge.ReversedCoedge == null).Select(edge=>edge).Count() > 0;
        }
    }
}
