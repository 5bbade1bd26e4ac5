// Stands in for ODA Teigha's OdGePoint2dArray.
using System.Collections.Generic;

namespace Teigha.Core
{
    /// <summary>
    /// A list of 2D points.
    /// </summary>
    public sealed class OdGePoint2dArray : List<OdGePoint2d>
    {
    }
}
