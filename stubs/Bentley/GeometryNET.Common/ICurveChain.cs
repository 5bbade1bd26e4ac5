// Stands in for Bentley.GeometryNET.Common.ICurveChain (Bentley's i-model .NET API, which can't be had here).
using System.Collections.Generic;

namespace Bentley.GeometryNET.Common
{
    /// <summary>
    /// Curves joined end to end.
    /// </summary>
    public interface ICurveChain : ICurve
    {
        /// <summary>
        /// Gets the curves in their order.
        /// </summary>
        IEnumerable<IPrimitiveCurve> Curves();
    }
}
