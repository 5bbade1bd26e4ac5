using System;

namespace TALLENEX.Shared.Geometry
{
    /// <summary>
    /// An axis-aligned box; a box made without corners is undefined until it is expanded.
    /// </summary>
    [Serializable]
    public class Box
    {
        private Vector3 mMinPoint;
        private Vector3 mMaxPoint;
        private bool mIsDefined;

        /// <summary>
        /// Initializes an undefined box.
        /// </summary>
        public Box()
        {
        }

        /// <summary>
        /// Initializes a box from its corners.
        /// </summary>
        public Box(Vector3 minPoint, Vector3 maxPoint)
        {
            mMinPoint = minPoint;
            mMaxPoint = maxPoint;
            mIsDefined = true;
        }

        /// <summary>
        /// Gets or sets the corner with the smallest co-ordinates.
        /// </summary>
        public Vector3 MinPoint
        {
            get { return mMinPoint; }
            set { mMinPoint = value; mIsDefined = true; }
        }

        /// <summary>
        /// Gets or sets the corner with the largest co-ordinates.
        /// </summary>
        public Vector3 MaxPoint
        {
            get { return mMaxPoint; }
            set { mMaxPoint = value; mIsDefined = true; }
        }

        /// <summary>
        /// Gets the extent along each axis.
        /// </summary>
        public Vector3 Size
        {
            get { return mMaxPoint - mMinPoint; }
        }

        /// <summary>
        /// Gets whether the box has corners.
        /// </summary>
        public bool IsDefined
        {
            get { return mIsDefined; }
        }

        /// <summary>
        /// Grows the box to hold another; an undefined or missing box changes nothing.
        /// </summary>
        public void Expand(Box other)
        {
            if (other == null || !other.mIsDefined)
            {
                return;
            }
            Expand(other.mMinPoint);
            Expand(other.mMaxPoint);
        }

        /// <summary>
        /// Grows the box to hold a point.
        /// </summary>
        public void Expand(Vector3 point)
        {
            if (!mIsDefined)
            {
                mMinPoint = point;
                mMaxPoint = point;
                mIsDefined = true;
                return;
            }
            mMinPoint = new Vector3(Math.Min(mMinPoint.X, point.X), Math.Min(mMinPoint.Y, point.Y), Math.Min(mMinPoint.Z, point.Z));
            mMaxPoint = new Vector3(Math.Max(mMaxPoint.X, point.X), Math.Max(mMaxPoint.Y, point.Y), Math.Max(mMaxPoint.Z, point.Z));
        }
    }
}
