// Stands in for ODA Teigha's OdDbRasterImage. The stand-in reads no IMAGE entities (their picture files are not loaded).
using Teigha.Core;

namespace Teigha.TD
{
    /// <summary>
    /// A raster image, placed by its frame.
    /// </summary>
    public sealed class OdDbRasterImage : OdDbImage
    {
        private readonly OdGePoint3dArray mFrame = new OdGePoint3dArray();

        /// <summary>
        /// Gets the corners of the image's frame.
        /// </summary>
        public void getVertices(OdGePoint3dArray vertices)
        {
            vertices.AddRange(mFrame);
        }
    }
}
