using System;
using System.Linq;
using TALLENEX.Shared.Geometry;
using TALLENEX.Shared.Geometry.SolidModel;

namespace TALLENEX.Applications.StruWalker.Controls.Importers.ACIS
{
    /// <summary>
    /// Class to represent Acis-Vertice; becomes Edge ... we will just take the points
    /// </summary>
    public class ACISVertice
    {
        //Private Variables
        private string ID;
        private string edgeid;
        private string pointid;

        
        /// <summary>
        /// Construct a vertice from a string
        /// </summary>
        /// <param name="data"> array of strings containing Edge and Point ID</param>
        public ACISVertice(string[] data)
        {
            // Token layout: 0 id, 3 edge, 4 point. "$" is stripped from both references, so "$7"
            // becomes "7".
            this.ID = data[0].Replace("-", "").Trim();
            this.edgeid = data[3].Replace("$", "").Trim();
            this.pointid = data[4].Replace("$", "").Trim();
        }

        /// <summary>
        /// Construct a vertice from a string
        /// </summary>
        /// <param name="data"> array of strings containing Edge and Point ID</param>
        /// <param name="id"> ID of the Vertice</param>
        public ACISVertice(string[] data, string id)
        {
            // The same references one index lower, because the array starts after the id token.
            this.ID = id;
            this.edgeid = data[2].Replace("$", "").Trim();
            this.pointid = data[3].Replace("$", "").Trim();
        }

        /// <summary>
        /// _Gets the id of the point associated with this vertice
        /// </summary>
        public string PointID
        {
            get { return this.pointid; }
        }
    }
}
