// Stands in for ODA Teigha's OdGePoint3dArray.
using System.Collections.Generic;

namespace Teigha.Core
{
    /// <summary>
    /// A list of 3D points.
    /// </summary>
    public sealed class OdGePoint3dArray : List<OdGePoint3d>
    {
    }
}
