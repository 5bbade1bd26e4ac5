// Stands in for ODA Teigha's OdDbProxyEntity. A proxy's graphics are binary data the stand-in does not decode, so it reads no proxies
// (ACAD_PROXY_ENTITY is skipped) and a proxy has no extents.
using Teigha.Core;

namespace Teigha.TD
{
    /// <summary>
    /// An entity of an application that is not loaded.
    /// </summary>
    public sealed class OdDbProxyEntity : OdDbEntity
    {
        /// <summary>
        /// Gets the extents of the proxy's graphics: eInvalidExtents, as there are none.
        /// </summary>
        public OdResult getGeomExtents(OdGeExtents3d extents)
        {
            return OdResult.eInvalidExtents;
        }
    }
}
