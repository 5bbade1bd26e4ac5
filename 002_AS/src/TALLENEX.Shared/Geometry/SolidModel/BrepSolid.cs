using System.Collections.Generic;
using System.Linq;

namespace TALLENEX.Shared.Geometry.SolidModel
{
    /// <summary>
    /// A boundary-representation solid: lumps of shells of faces bounded by loops of coedges along shared edges.
    /// </summary>
    public class BrepSolid : ISolid
    {
        /// <summary>
        /// Initializes a solid of the given lumps, or an empty one.
        /// </summary>
        public BrepSolid(params Lump[] lumps)
        {
            LumpList = new List<Lump>(lumps);
        }

        /// <summary>
        /// Gets whether the solid has a face and every edge has both a forward and a reversed coedge.
        /// </summary>
        public bool IsClosed
        {
            get { return FaceList.Any() && EdgeList.All(edge => edge.ForwardCoedge != null && edge.ReversedCoedge != null); }
        }

        /// <summary>
        /// Gets the lumps.
        /// </summary>
        public List<Lump> LumpList { get; }

        /// <summary>
        /// Gets the faces of all lumps, each once.
        /// </summary>
        public IEnumerable<Face> FaceList
        {
            get { return LumpList.SelectMany(lump => lump.FaceList).Distinct(); }
        }

        /// <summary>
        /// Gets the edges of all faces, each once.
        /// </summary>
        public IEnumerable<Edge> EdgeList
        {
            get { return FaceList.SelectMany(face => face.EdgeList).Distinct(); }
        }

        /// <summary>
        /// Gets the vertices of all edges, each once.
        /// </summary>
        public IEnumerable<Vertex> VertexList
        {
            get { return Face.VerticesOf(EdgeList); }
        }

        /// <summary>
        /// Adds a face to the first shell of the first lump, making them when the solid is empty.
        /// </summary>
        public void AddFace(Face face)
        {
            if (LumpList.Count == 0)
            {
                LumpList.Add(new Lump(new Shell(new Face[0])));
            }
            LumpList[0].ShellList[0].FaceList.Add(face);
        }

        /// <summary>
        /// Adds a lump.
        /// </summary>
        public void AddLump(Lump lump)
        {
            LumpList.Add(lump);
        }

        /// <summary>
        /// Gets an independent copy that shares edges and vertices as this solid does.
        /// </summary>
        public BrepSolid Clone()
        {
            Dictionary<object, object> copies = new Dictionary<object, object>();
            return new BrepSolid(LumpList.Select(lump => lump.Clone(copies)).ToArray());
        }

        /// <summary>
        /// Releases the spare room of the solid's lists once it is built.
        /// </summary>
        public void CompactMemoryUsage()
        {
            LumpList.TrimExcess();
            foreach (Face face in FaceList)
            {
                face.LoopList.TrimExcess();
                face.LoopList.ForEach(loop => loop.CoedgeList.TrimExcess());
            }
        }

        /// <summary>
        /// Moves another solid's lumps into this one, leaving the other empty.
        /// </summary>
        public void MoveLumps(BrepSolid from)
        {
            LumpList.AddRange(from.LumpList);
            from.LumpList.Clear();
        }

        /// <summary>
        /// Moves every vertex, curve and surface once by an affine matrix.
        /// </summary>
        public void Transform(Matrix4 matrix)
        {
            Face.Transform(FaceList, matrix);
        }

        /// <summary>
        /// Moves the solid from a coordinate system's local coordinates into global ones.
        /// </summary>
        public void TransformLocalToGlobal(CoordinateSystem coordinateSystem)
        {
            Transform(coordinateSystem);
        }

        /// <summary>
        /// Moves the solid by a local-to-global matrix.
        /// </summary>
        public void TransformLocalToGlobal(Matrix4 matrix)
        {
            Transform(matrix);
        }

        /// <summary>
        /// Moves the solid from global coordinates into a coordinate system's local ones.
        /// </summary>
        public void TransformGlobalToLocal(CoordinateSystem coordinateSystem)
        {
            Matrix4 inverse;
            ((Matrix4)coordinateSystem).GetInverseAffine(out inverse);
            Transform(inverse);
        }
    }
}
