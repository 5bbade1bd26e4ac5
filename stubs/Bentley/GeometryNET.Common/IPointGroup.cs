// Stands in for Bentley.GeometryNET.Common.IPointGroup (Bentley's i-model .NET API, which can't be had here).
using System.Collections.Generic;

namespace Bentley.GeometryNET.Common
{
    /// <summary>
    /// A group of points.
    /// </summary>
    public interface IPointGroup : IAggregate
    {
        /// <summary>
        /// Gets the points.
        /// </summary>
        IEnumerable<IPoint> Members();
    }
}
