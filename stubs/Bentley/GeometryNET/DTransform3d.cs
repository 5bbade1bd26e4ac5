// Stands in for Bentley.GeometryNET.DTransform3d (Bentley's i-model .NET API, which can't be had here).
namespace Bentley.GeometryNET
{
    /// <summary>
    /// An affine transform: three axis columns and a translation.
    /// </summary>
    public struct DTransform3d
    {
        /// <summary>
        /// Initializes the transform from its columns.
        /// </summary>
        public DTransform3d(DVector3d columnX, DVector3d columnY, DVector3d columnZ, DPoint3d translation)
        {
            ColumnX = columnX;
            ColumnY = columnY;
            ColumnZ = columnZ;
            Translation = translation;
        }

        /// <summary>
        /// Gets the image of the x axis.
        /// </summary>
        public DVector3d ColumnX { get; }

        /// <summary>
        /// Gets the image of the y axis.
        /// </summary>
        public DVector3d ColumnY { get; }

        /// <summary>
        /// Gets the image of the z axis.
        /// </summary>
        public DVector3d ColumnZ { get; }

        /// <summary>
        /// Gets the image of the origin.
        /// </summary>
        public DPoint3d Translation { get; }
    }
}
