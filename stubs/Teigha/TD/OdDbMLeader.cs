// Stands in for ODA Teigha's OdDbMLeader. The stand-in reads no MULTILEADER entities.
using Teigha.Core;

namespace Teigha.TD
{
    /// <summary>
    /// A multileader.
    /// </summary>
    public sealed class OdDbMLeader : OdDbEntity
    {
        /// <summary>
        /// Gets the lines and text that draw the leader: eNotApplicable, as the stand-in does not draw leaders.
        /// </summary>
        public OdResult explode(OdRxObjectPtrArray entities)
        {
            return OdResult.eNotApplicable;
        }
    }
}
