// Stands in for ODA Teigha's OdGeCurve2d (a hatch loop's edge): one class evaluates each kind.
using System;

namespace Teigha.Core
{
    /// <summary>
    /// A 2D curve over a parameter range.
    /// </summary>
    public sealed class OdGeCurve2d
    {
        private readonly OdGe.EntityId mType;
        private readonly double mLower;
        private readonly double mUpper;
        private readonly Func<double, OdGePoint2d> mEvaluate;

        /// <summary>
        /// Initializes a curve of a kind, its parameter range and its point at a parameter.
        /// </summary>
        public OdGeCurve2d(OdGe.EntityId type, double lower, double upper, Func<double, OdGePoint2d> evaluate)
        {
            mType = type;
            mLower = lower;
            mUpper = upper;
            mEvaluate = evaluate;
        }

        /// <summary>
        /// Gets the parameter range.
        /// </summary>
        public void getInterval(OdGeInterval interval)
        {
            interval.mLower = mLower;
            interval.mUpper = mUpper;
        }

        /// <summary>
        /// Gets the point at a parameter.
        /// </summary>
        public OdGePoint2d evalPoint(double param)
        {
            return mEvaluate(param);
        }

        /// <summary>
        /// Gets the kind of curve.
        /// </summary>
        public OdGe.EntityId type()
        {
            return mType;
        }
    }
}
