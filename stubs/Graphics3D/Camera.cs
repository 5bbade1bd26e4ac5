// Stands in for the renderer's camera (TALLENEX.Shared.Graphics3D, not rebuilt): there is no view to set up.
using TALLENEX.Shared.Geometry;

namespace TALLENEX.Shared.Graphics3D
{
    /// <summary>
    /// The view a document opens with.
    /// </summary>
    public class Camera
    {
        /// <summary>
        /// Sets the view up from an eye position, view and up directions, two values of the .bsw view whose meaning is unknown, and the model bounds.
        /// </summary>
        public void Initialize(Vector3 position, Vector3 lookAtDirection, Vector3 upDirection, float valueA, float valueB, Box modelBounds)
        {
        }
    }
}
