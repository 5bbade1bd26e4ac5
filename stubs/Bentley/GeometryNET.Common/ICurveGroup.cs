// Stands in for Bentley.GeometryNET.Common.ICurveGroup (Bentley's i-model .NET API, which can't be had here).
using System.Collections.Generic;

namespace Bentley.GeometryNET.Common
{
    /// <summary>
    /// A group of curves.
    /// </summary>
    public interface ICurveGroup : IAggregate
    {
        /// <summary>
        /// Gets the curves.
        /// </summary>
        IEnumerable<ICurve> Curves();
    }
}
