using System;
using System.Linq;
using TALLENEX.Shared.Geometry;
using TALLENEX.Shared.Geometry.SolidModel;

namespace TALLENEX.Applications.StruWalker.Controls.Importers.ACIS
{
    /// <summary>
    /// ACIS Loop Class
    /// </summary>
    public class ACISLoop
    {
        private string id;
        private string faceid; 

        /// <summary>
        /// ID of the next loop
        /// </summary>
        private string linkedloopid;

        /// <summary>
        /// Id of the first co edge in the loop chain
        /// </summary>
        private string coedgeid;

        /// <summary>
        /// Construct a loop from a string
        /// </summary>
        /// <param name="data"> loop parameters</param>
        public ACISLoop(string[] data)
        {
            // Token layout: 0 id, 3 next loop, 4 first coedge. "$" is stripped from both
            // references.
            this.id = data[0].Replace("-", "").Trim();
            this.linkedloopid = data[3].Replace("$", "").Trim();
            this.coedgeid = data[4].Replace("$", "").Trim();
        }

        /// <summary>
        /// Construct a loop from a string
        /// </summary>
        /// <param name="data">Loop parameters</param>
        /// <param name="id">ID to assign</param>
        public ACISLoop(string[] data,string id)
        {
            // One index lower than the other constructor: 2 next loop, 3 first coedge.
            this.id = id;
            this.linkedloopid = data[2].Replace("$", "").Trim();
            this.coedgeid = data[3].Replace("$", "").Trim();
        }

        /// <summary>
        /// Gets the id of the next loop in the chain
        /// </summary>
        public string NextLoopID
        {
            get { return this.linkedloopid; }
        }

        /// <summary>
        /// Gets the coedge ID of this loop
        /// </summary>
        public string CoEdgeID
        {
            // Start of the coedge chain. The loop's other coedges are reached through
            // ACISCoEdge.NextCoEdgeID.
            get { return this.coedgeid; }
        }

        public string FaceID
        {
            get { return this.faceid; }
        }
    }
}
