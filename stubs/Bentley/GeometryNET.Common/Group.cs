// Stands in for the group class behind Bentley.GeometryNET.Common.IGroup (Bentley's i-model .NET API, which can't be had here).
using System.Collections.Generic;

namespace Bentley.GeometryNET.Common
{
    /// <summary>
    /// The geometry of one element.
    /// </summary>
    public class Group : IGroup
    {
        private readonly List<IGeometry> mMembers;

        /// <summary>
        /// Initializes the group with its members.
        /// </summary>
        public Group(List<IGeometry> members)
        {
            mMembers = members;
        }

        /// <inheritdoc/>
        public IEnumerable<IGeometry> Members()
        {
            return mMembers;
        }
    }
}
