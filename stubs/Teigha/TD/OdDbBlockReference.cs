// Stands in for ODA Teigha's OdDbBlockReference (DXF INSERT).
using Teigha.Core;

namespace Teigha.TD
{
    /// <summary>
    /// A block drawn at a point, rotated and scaled, in the plane of its extrusion.
    /// </summary>
    public sealed class OdDbBlockReference : OdDbEntity
    {
        private readonly OdDbBlockTableRecord mBlock;
        private readonly OdGeMatrix3d mPlaneTransform;

        /// <param name="block">the block</param>
        /// <param name="planeTransform">from the insertion's rotated and scaled axes to world coordinates</param>
        internal OdDbBlockReference(OdDbBlockTableRecord block, OdGeMatrix3d planeTransform)
        {
            mBlock = block;
            mPlaneTransform = planeTransform;
        }

        /// <summary>
        /// Gets the transformation from the block's coordinates (about its base point) to world coordinates.
        /// </summary>
        public OdGeMatrix3d blockTransform()
        {
            OdGePoint3d origin = new OdGePoint3d(-mBlock.mOrigin.x, -mBlock.mOrigin.y, -mBlock.mOrigin.z);
            return mPlaneTransform.Times(OdGeMatrix3d.FromAxes(new OdGeVector3d(1, 0, 0), new OdGeVector3d(0, 1, 0), new OdGeVector3d(0, 0, 1), origin));
        }

        /// <summary>
        /// Gets the id of the block.
        /// </summary>
        public OdDbObjectId blockTableRecord()
        {
            return new OdDbObjectId(mBlock);
        }
    }
}
