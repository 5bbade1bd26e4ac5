using System;
using System.Linq;
using TALLENEX.Shared.Geometry;
using TALLENEX.Shared.Geometry.SolidModel;
using System.Windows.Forms;

namespace TALLENEX.Applications.StruWalker.Controls.Importers.ACIS
{
    /// <summary>
    /// ACIS Edge Base Class
    /// </summary>
    public class ACISEdge
    {
        //private variables
        private string id;
        private string colorid;
        private string startpointid;
        private string endpointid;
        private string coedgeid;
        private string curveid;

        /// <summary>
        /// Unknown field
        /// </summary>
        private string direction;

        /// <summary>
        ///Construct an ACISedge from a string
        /// </summary>
        /// <param name="data"> edge parameters</param>

        public ACISEdge(string[] data)
        {
            // Token layout: 0 id, 3 start point, 4 end point, 5 coedge, 6 curve, 7 direction.
            // Direction keeps its case and any "$" at this point.
            this.id = data[0].Replace("-", "").Trim();
            this.startpointid = data[3].Replace("$", "").Trim();
            this.endpointid = data[4].Replace("$", "").Trim();
            this.coedgeid = data[5].Replace("$", "").Trim();
            this.curveid = data[6].Replace("$", "").Trim();
            this.direction = data[7].Trim();
        }

        /// <summary>
        ///Construct an ACISedge from a string
        /// </summary>
        /// <param name="data"> edge parameters</param>
        /// <param name="id"> id of the edge</param>
        public ACISEdge(string[] data,string id)
        {
            // The same fields one index lower, because the array starts after the id token.
            this.id = id;
            this.startpointid = data[2].Replace("$", "").Trim();
            this.endpointid = data[3].Replace("$", "").Trim();
            this.coedgeid = data[4].Replace("$", "").Trim();
            this.curveid = data[5].Replace("$", "").Trim();
            this.direction = data[6].Trim();
        }

        /// <summary>
        /// _ gets the start point ID
        /// </summary>
        public string StartPointID
        {
            get { return this.startpointid; }
        }

        /// <summary>
        /// _gets the end point ID
        /// </summary>
        public string EndPointID
        {
            get { return this.endpointid; }
        }

        /// <summary>
        /// _ gets the Curve ID
        /// </summary>
        public string CurveID
        {
            get { return this.curveid; }
        }

        /// <summary>
        /// _ gets the ID of this edge
        /// </summary>
        public string ID
        {
            get
            { return this.id; }
        }

        /// <summary>
        /// The stored direction text, trimmed and lower-cased on each read, so "Forward " comes
        /// back as "forward". Unlike ACISCoEdge.Direction, it is not mapped to an enum.
        /// </summary>
        public string Direction
        {
            get
            {
                return this.direction.Trim().ToLower();
            }
        }
    }
}
