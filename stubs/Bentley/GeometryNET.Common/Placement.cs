// Stands in for the placement class behind Bentley.GeometryNET.Common.IPlacement (Bentley's i-model .NET API, which can't be had here).
using System;

namespace Bentley.GeometryNET.Common
{
    /// <summary>
    /// A local frame: an origin, an x axis and a z axis; y completes the right-handed frame.
    /// </summary>
    public class Placement : IPlacement
    {
        private readonly DTransform3d mFrame;

        /// <summary>
        /// Initializes the placement. The z axis is kept; the x axis is squared to it.
        /// </summary>
        public Placement(DPoint3d origin, DVector3d axisX, DVector3d axisZ)
        {
            DVector3d z = Unit(axisZ);
            DVector3d y = Unit(Cross(z, axisX));
            mFrame = new DTransform3d(Cross(y, z), y, z, origin);
        }

        /// <inheritdoc/>
        public void GetNormalizedFrame(out DTransform3d frame)
        {
            frame = mFrame;
        }

        private static DVector3d Cross(DVector3d a, DVector3d b)
        {
            return new DVector3d(a.Y * b.Z - a.Z * b.Y, a.Z * b.X - a.X * b.Z, a.X * b.Y - a.Y * b.X);
        }

        private static DVector3d Unit(DVector3d v)
        {
            double length = Math.Sqrt(v.X * v.X + v.Y * v.Y + v.Z * v.Z);
            return new DVector3d(v.X / length, v.Y / length, v.Z / length);
        }
    }
}
