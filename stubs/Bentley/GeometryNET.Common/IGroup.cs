// Stands in for Bentley.GeometryNET.Common.IGroup (Bentley's i-model .NET API, which can't be had here).
using System.Collections.Generic;

namespace Bentley.GeometryNET.Common
{
    /// <summary>
    /// A group of any geometry.
    /// </summary>
    public interface IGroup : IAggregate
    {
        /// <summary>
        /// Gets the members.
        /// </summary>
        IEnumerable<IGeometry> Members();
    }
}
