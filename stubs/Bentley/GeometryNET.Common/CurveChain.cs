// Stands in for Bentley.GeometryNET.Common.CurveChain (Bentley's i-model .NET API, which can't be had here).
using System.Collections.Generic;

namespace Bentley.GeometryNET.Common
{
    /// <summary>
    /// Curves joined end to end, such as the boundary of a surface patch.
    /// </summary>
    public class CurveChain : ICurveChain
    {
        private readonly List<IPrimitiveCurve> mCurves;

        /// <summary>
        /// Initializes the chain with its curves.
        /// </summary>
        public CurveChain(List<IPrimitiveCurve> curves)
        {
            mCurves = curves;
        }

        /// <inheritdoc/>
        public IEnumerable<IPrimitiveCurve> Curves()
        {
            return mCurves;
        }
    }
}
