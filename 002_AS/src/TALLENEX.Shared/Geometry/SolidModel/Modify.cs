using System;
using System.Collections.Generic;
using System.Linq;

namespace TALLENEX.Shared.Geometry.SolidModel
{
    /// <summary>
    /// Edits the geometry of solids in place.
    /// </summary>
    public static class Modify
    {
        /// <summary>
        /// Moves the vertices of a planar face onto a plane, each along its side edge (the edge of a neighbouring face that
        /// is not in this face), or along the plane's normal where it has none or that runs parallel to the plane. The face
        /// then lies on the plane, turned to keep facing out; the side faces of a prism stay planar.
        /// </summary>
        public static void ProjectOntoSurface(Face face, Surface surface)
        {
            Plane plane = (Plane)surface;
            Vector3 faceNormal = Functions.CalculateNormal(face.LoopList[0].CoedgeList.Select(coedge => coedge.StartVertex.Position));
            List<Coedge> coedges = face.LoopList.SelectMany(loop => loop.CoedgeList).ToList();
            var faceEdges = new HashSet<Edge>(coedges.Select(coedge => coedge.Edge));
            List<Edge> sideEdges = coedges
                .Select(coedge => coedge.Orientation == Coedge.Direction.Reversed ? coedge.Edge.ForwardCoedge : coedge.Edge.ReversedCoedge)
                .Where(partner => partner != null && partner.Loop != null)
                .SelectMany(partner => partner.Loop.CoedgeList)
                .Select(side => side.Edge)
                .Where(edge => !faceEdges.Contains(edge))
                .ToList();
            foreach (Vertex vertex in face.VertexList.ToList())
            {
                Edge side = sideEdges.FirstOrDefault(edge => edge.StartVertex == vertex || edge.EndVertex == vertex);
                Vector3 direction = side == null ? plane.Normal : side.EndVertex.Position - side.StartVertex.Position;
                if (Math.Abs(plane.Normal % direction) <= 1e-9 * plane.Normal.Length() * direction.Length())
                {
                    direction = plane.Normal;
                }
                vertex.Position -= direction * ((plane.Normal % vertex.Position + plane.Distance) / (plane.Normal % direction));
            }
            if (plane.Normal % faceNormal < 0.0)
            {
                plane.Reverse();
            }
            face.Surface = plane;
        }
    }
}
