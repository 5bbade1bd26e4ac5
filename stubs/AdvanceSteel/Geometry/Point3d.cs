// Stands in for Advance Steel's Point3d.
namespace Autodesk.AdvanceSteel.Geometry
{
    /// <summary>
    /// A point.
    /// </summary>
    public struct Point3d
    {
        internal Point3d(double x, double y, double z)
        {
            X = x;
            Y = y;
            Z = z;
        }

        internal double X { get; }

        internal double Y { get; }

        internal double Z { get; }
    }
}
