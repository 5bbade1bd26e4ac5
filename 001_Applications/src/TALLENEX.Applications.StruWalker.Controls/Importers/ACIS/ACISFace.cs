using System;
using System.Linq;
using TALLENEX.Shared.Geometry;
using TALLENEX.Shared.Geometry.SolidModel;

namespace TALLENEX.Applications.StruWalker.Controls.Importers.ACIS
{
    /// <summary>
    /// ACIS FAce  class.
    /// </summary>
    public class ACISFace
    {
        //Private variables
        private string id;

        /// <summary>
        /// Class Name of the Color
        /// </summary>
        private string colorid;

        /// <summary>
        /// Next Face in the sequence
        /// </summary>
        private string nextfaceid;

        /// <summary>
        /// Loop id for this Face
        /// </summary>
        private string loopid;

        /// <summary>
        /// the id of the owning shell
        /// </summary>
        private string ownershellid;

        /// <summary>
        /// the id of the surface defining the face
        /// </summary>
        private string surfaceid;

 
        /// <summary>
        /// Construct the ACISFace from a string
        /// </summary>
        /// <param name="data">string parameters</param>
        public ACISFace(string[] data)
        {
            // Token layout: 0 id, 3 next face, 4 first loop, 5 owning shell, 7 surface. Token 6 is
            // skipped.
            this.id = data[0].Replace("-", "").Trim();
            this.nextfaceid = data[3].Replace("$", "").Trim();
            this.loopid = data[4].Replace("$", "").Trim();
            this.ownershellid = data[5].Replace("$", "").Trim();
            this.surfaceid = data[7].Replace("$", "").Trim();
        }

        /// <summary>
        /// Construct the ACISFace from a string
        /// </summary>
        /// <param name="data">string parameters</param>
        /// <param name="id">iD of the Face</param>
        public ACISFace(string[] data,string id)
        {
            // The same fields one index lower (2, 3, 4 and 6), with token 5 skipped.
            this.id = id;
            this.nextfaceid = data[2].Replace("$", "").Trim();
            this.loopid = data[3].Replace("$", "").Trim();
            this.ownershellid = data[4].Replace("$", "").Trim();
            this.surfaceid = data[6].Replace("$", "").Trim();
        }

        /// <summary>
        /// ID of the following face in the chain, with "$" removed.
        /// </summary>
        public string NextFaceInSequence
        {
            get
            { return this.nextfaceid; }
        }

        /// <summary>
        /// Gets the ID of the first loop in the face
        /// </summary>
        public string FirstLoopID
        {
            get { return this.loopid; }
        }

        /// <summary>
        /// Gets the ID of the Surface
        /// </summary>
        public string SurfaceID
        {
            get { return this.surfaceid; }
        }

        /// <summary>
        /// Gets the ID of the owning shell
        /// </summary>
        public string OwningShell
        {
            get { return this.ownershellid; }
        }
    }
}
