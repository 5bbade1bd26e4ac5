// Stands in for ODA Teigha's OdDbSpline (DXF SPLINE): a NURBS curve of control points, weights and knots, evaluated by de Boor's rule.
using System.Collections.Generic;
using Teigha.Core;

namespace Teigha.TD
{
    /// <summary>
    /// A spline; its parameter runs over the knots.
    /// </summary>
    public sealed class OdDbSpline : OdDbCurve
    {
        private readonly int mDegree;
        private readonly List<double> mKnots;
        private readonly List<OdGePoint3d> mControlPoints;
        private readonly List<double> mWeights;
        private readonly bool mClosed;

        internal OdDbSpline(int degree, List<double> knots, List<OdGePoint3d> controlPoints, List<double> weights, bool closed)
        {
            mDegree = degree;
            mKnots = knots;
            mControlPoints = controlPoints;
            mWeights = weights;
            mClosed = closed;
        }

        /// <summary>Gets whether the spline is closed.</summary>
        public override bool isClosed()
        {
            return mClosed;
        }

        internal override double StartParam => mKnots[mDegree];

        internal override double EndParam => mKnots[mControlPoints.Count];

        internal override OdGePoint3d Evaluate(double param)
        {
            int span = mDegree;
            while (span < mControlPoints.Count - 1 && param >= mKnots[span + 1])
            {
                span++;
            }

            double[][] points = new double[mDegree + 1][];
            for (int j = 0; j <= mDegree; j++)
            {
                OdGePoint3d point = mControlPoints[j + span - mDegree];
                double weight = mWeights.Count == mControlPoints.Count ? mWeights[j + span - mDegree] : 1.0;
                points[j] = new[] { point.x * weight, point.y * weight, point.z * weight, weight };
            }

            for (int r = 1; r <= mDegree; r++)
            {
                for (int j = mDegree; j >= r; j--)
                {
                    int i = j + span - mDegree;
                    double length = mKnots[i + mDegree - r + 1] - mKnots[i];
                    double alpha = length == 0.0 ? 0.0 : (param - mKnots[i]) / length;
                    for (int k = 0; k < 4; k++)
                    {
                        points[j][k] = (1.0 - alpha) * points[j - 1][k] + alpha * points[j][k];
                    }
                }
            }

            double[] result = points[mDegree];
            return new OdGePoint3d(result[0] / result[3], result[1] / result[3], result[2] / result[3]);
        }
    }
}
