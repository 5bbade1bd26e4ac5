// Stands in for Bentley.GeometryNET.Common.ISolidGroup (Bentley's i-model .NET API, which can't be had here).
using System.Collections.Generic;

namespace Bentley.GeometryNET.Common
{
    /// <summary>
    /// A group of solids.
    /// </summary>
    public interface ISolidGroup : IAggregate
    {
        /// <summary>
        /// Gets the solids.
        /// </summary>
        IEnumerable<ISolid> Solids();
    }
}
