// Stands in for ODA Teigha's OdGe (only the entity ids of 2D curves).
namespace Teigha.Core
{
    /// <summary>
    /// The geometry library's names.
    /// </summary>
    public static class OdGe
    {
        /// <summary>
        /// The kind of a geometric entity.
        /// </summary>
        public enum EntityId
        {
            /// <summary>A 2D line segment.</summary>
            kLineSeg2d,
            /// <summary>A 2D circular arc.</summary>
            kCircArc2d,
            /// <summary>A 2D elliptical arc.</summary>
            kEllipArc2d,
            /// <summary>A 2D NURBS curve.</summary>
            kNurbCurve2d
        }
    }
}
