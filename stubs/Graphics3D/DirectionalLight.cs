// Stands in for the renderer's directional light (TALLENEX.Shared.Graphics3D, not rebuilt).
namespace TALLENEX.Shared.Graphics3D
{
    /// <summary>
    /// A light shining from one direction.
    /// </summary>
    public class DirectionalLight
    {
        /// <summary>
        /// Gets or sets whether the light shows a lens flare.
        /// </summary>
        public bool LensFlare { get; set; }
    }
}
