// Stands in for Bentley.GeometryNET.Common.Block (Bentley's i-model .NET API, which can't be had here).
namespace Bentley.GeometryNET.Common
{
    /// <summary>
    /// A box between two opposite corners in the frame of its placement.
    /// </summary>
    public class Block : ISolid
    {
        private readonly IPlacement mPlacement;
        private readonly DPoint3d mBottomLeft;
        private readonly DPoint3d mTopRight;
        private readonly bool mCapped;

        /// <summary>
        /// Initializes the block; an uncapped block is open at both ends along z.
        /// </summary>
        public Block(IPlacement placement, DPoint3d bottomLeft, DPoint3d topRight, bool capped)
        {
            mPlacement = placement;
            mBottomLeft = bottomLeft;
            mTopRight = topRight;
            mCapped = capped;
        }

        /// <summary>
        /// Gets the placement, the lowest and highest corners and whether the ends are closed.
        /// </summary>
        public void GetBlock(out IPlacement placement, out DPoint3d bottomLeft, out DPoint3d topRight, out bool capped)
        {
            placement = mPlacement;
            bottomLeft = mBottomLeft;
            topRight = mTopRight;
            capped = mCapped;
        }
    }
}
