// Stands in for ODA Teigha's OdDbFaceRecord (DXF VERTEX with flag 128 only, groups 71-74).
namespace Teigha.TD
{
    /// <summary>
    /// A face of a polyface mesh: up to four vertex numbers counted from 1, negative where the edge after the vertex is hidden, 0 where unused.
    /// </summary>
    public sealed class OdDbFaceRecord : OdDbEntity
    {
        private readonly short[] mVertices;

        internal OdDbFaceRecord(short[] vertices)
        {
            mVertices = vertices;
        }

        /// <summary>Gets the vertex number at a corner (0 to 3).</summary>
        public short getVertexAt(int faceIndex)
        {
            return mVertices[faceIndex];
        }
    }
}
