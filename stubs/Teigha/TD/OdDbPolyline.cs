// Stands in for ODA Teigha's OdDbPolyline (DXF LWPOLYLINE). In the library it is a curve; only its vertices are used here.
using System.Collections.Generic;
using Teigha.Core;

namespace Teigha.TD
{
    /// <summary>
    /// A lightweight polyline: vertices in a plane.
    /// </summary>
    public sealed class OdDbPolyline : OdDbEntity
    {
        private readonly List<OdGePoint3d> mVertices;
        private readonly bool mClosed;

        internal OdDbPolyline(List<OdGePoint3d> vertices, bool closed)
        {
            mVertices = vertices;
            mClosed = closed;
        }

        /// <summary>Gets the number of vertices.</summary>
        public uint numVerts()
        {
            return (uint)mVertices.Count;
        }

        /// <summary>Gets the world position of a vertex.</summary>
        public void getPointAt(uint index, OdGePoint3d point)
        {
            point.Set(mVertices[(int)index]);
        }

        /// <summary>Gets whether the last vertex joins the first.</summary>
        public bool isClosed()
        {
            return mClosed;
        }
    }
}
