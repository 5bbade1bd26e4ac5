// Stands in for the renderer's factory (TALLENEX.Shared.Graphics3D.Render, not rebuilt).
namespace TALLENEX.Shared.Graphics3D.Render
{
    /// <summary>
    /// Makes the renderer's objects.
    /// </summary>
    public static class Factory
    {
        /// <summary>
        /// Makes a camera.
        /// </summary>
        public static Camera CreateCamera()
        {
            return new Camera();
        }
    }
}
