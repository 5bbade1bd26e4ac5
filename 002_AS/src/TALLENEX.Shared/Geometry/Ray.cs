using System;

namespace TALLENEX.Shared.Geometry
{
    /// <summary>
    /// A half line from an origin along a direction.
    /// </summary>
    [Serializable]
    public class Ray
    {
        /// <summary>
        /// Initializes a ray.
        /// </summary>
        public Ray(Vector3 origin, Vector3 direction)
        {
            Origin = origin;
            Direction = direction;
        }

        /// <summary>
        /// Gets the start of the ray.
        /// </summary>
        public Vector3 Origin { get; }

        /// <summary>
        /// Gets the direction of the ray.
        /// </summary>
        public Vector3 Direction { get; }
    }
}
