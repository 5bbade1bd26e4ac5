// Stands in for Bentley.GeometryNET.Common.ISurfaceGroup (Bentley's i-model .NET API, which can't be had here).
using System.Collections.Generic;

namespace Bentley.GeometryNET.Common
{
    /// <summary>
    /// A group of surfaces.
    /// </summary>
    public interface ISurfaceGroup : IAggregate
    {
        /// <summary>
        /// Gets the surfaces.
        /// </summary>
        IEnumerable<ISurface> Surfaces();
    }
}
