using System;
using TALLENEX.Shared.Geometry;
using TALLENEX.Shared.Geometry.SolidModel;

namespace TALLENEX.Applications.StruWalker.Controls.Importers.ACIS
{
    /// <summary>
    /// ACIS CoEdge Class
    /// </summary>
    public class ACISCoEdge
    {
        //Private variables

        /// <summary>
        /// ID of this CoEdge
        /// </summary>
        private string id;

        /// <summary>
        /// ID of the next co edge in the loop
        /// </summary>
        private string nextcoedgeid;

        /// <summary>
        /// ID of the previous coedge in the loop, with "$" removed like the other references.
        /// </summary>
        private string prevcoedgeid;

        /// <summary>
        /// ID of the partner coedge, read from the token between the previous coedge and the edge.
        /// </summary>
        private string partnercoedgeid;

        /// <summary>
        /// iD of the edge of this coEdge
        /// </summary>
        private string edgeid;

        /// <summary>
        /// ID of the parent loop
        /// </summary>
        private string loopid;

        /// <summary>
        /// direction of coedge usage on edge
        /// </summary>
        private string direction;

        
      
        /// <summary>
        /// Construct a ISACCoEdge
        /// </summary>
        /// <param name="data"> array of string parameters to assign</param>
        public ACISCoEdge(string[] data)
        {
            // Token layout: 0 id, 3 next, 4 previous, 5 partner, 6 edge, 7 direction, 8 loop.
            // Tokens 1 and 2 are not read. Direction is only trimmed, so any "$" in it stays.
            this.id = data[0].Replace("-", "").Trim();
            this.edgeid = data[6].Replace("$", "").Trim();
            this.loopid = data[8].Replace("$", "").Trim();
            this.direction = data[7].Trim();
            this.nextcoedgeid = data[3].Replace("$", "").Trim();
            this.prevcoedgeid = data[4].Replace("$", "").Trim();
            this.partnercoedgeid = data[5].Replace("$", "").Trim();
        }

        /// <summary>
        /// Construct an ACISCoEdge
        /// </summary>
        /// <param name="data">  array of string parameters to assign</param>
        /// <param name="id"> id to assign to the edge</param>
        public ACISCoEdge(string[] data, string id)
        {
            // The same layout shifted down by one, because the array starts after the id token: 2
            // next, 3 previous, 4 partner, 5 edge, 6 direction, 7 loop.
            this.id = id;
            this.edgeid = data[5].Replace("$", "").Trim();
            this.loopid = data[7].Replace("$", "").Trim();
            this.direction = data[6].Trim();
            this.nextcoedgeid = data[2].Replace("$", "").Trim();
            this.prevcoedgeid = data[3].Replace("$", "").Trim();
            this.partnercoedgeid = data[4].Replace("$", "").Trim();
        }



        /// <summary>
        /// Gets the EdgeID
        /// </summary>
        public string EdgeID
        {
            get { return this.edgeid; }
        }

        /// <summary>
        /// Gets/Sets the Edge Direction
        /// </summary>
        public Coedge.Direction Direction
        {
            get
            {
                // Matching ignores case, so "FORWARD" and "Forward" both give forward. Any other
                // text gives unknown.
                switch (this.direction.ToLower())
                {
                    case "forward" :
                        {
                            return Coedge.Direction.forward;
                        }
                    case "reversed" :
                        {
                            return Coedge.Direction.reversed;
                        }
                    default:
                        {
                            return Coedge.Direction.unknown;
                        }
                }
            }
            set
            {
                // Every value except forward, including unknown, is stored as "reversed". After a
                // set, the getter therefore returns only forward or reversed.
                switch (value)
                {
                    case Coedge.Direction.forward:
                        {
                            this.direction = "forward";
                            break;
                        }
                    case Coedge.Direction.reversed :
                    default:
                        {
                            this.direction = "reversed";
                            break;
                        }
                }
            }
        }

        /// <summary>
        /// Gets the next coedge ID
        /// </summary>
        public string NextCoEdgeID
        {
            get { return this.nextcoedgeid; }
        }
        
        /// <summary>
        /// Gts the ID of this coEdge
        /// </summary>
        public string ID
        {
            get { return this.id; }
        }

        /// <summary>
        /// Gets the ID of the partner coedge
        /// </summary>
        public string PartnerID
        {
            get { return this.partnercoedgeid; }
        }

        /// <summary>
        /// Gets the id of the previous coedge
        /// </summary>
        public string PreviousCoEdgeID
        {
            get { return this.prevcoedgeid; }
        }

    }
}
