using System;
using System.Linq;
using TALLENEX.Shared.Geometry;
using TALLENEX.Shared.Geometry.SolidModel;

namespace TALLENEX.Applications.StruWalker.Controls.Importers.ACIS
{
    /// <summary>
    /// Class that reprsents an ACIS Shell becomes Brep
    /// </summary>
    public class ACISShell
    {
         /// <summary>
        /// the ID of the shell
        /// </summary>
        private string id;

        /// <summary>
        /// ID of the first Face in the shell
        /// </summary>
        private string firstfaceid;

       
        /// <summary>
        /// Construct a Shell from string parameters
        /// </summary>
        /// <param name="data"> string parameters</param>
        public ACISShell(string[] data)
        {
            // The first face reference is token 5. Tokens 1 to 4 are not read.
            this.id = data[0].Replace("-", "").Trim();
            this.firstfaceid = data[5].Replace("$", "").Trim();
        }

        /// <summary>
        /// Construct a Shell from string parameters
        /// </summary>
        /// <param name="data"> string parameters</param>
        /// <param name="id"> id of the Shell to assign</param>
        public ACISShell(string[] data,string id)
        {
            // One index lower than the other constructor, so the first face is token 4.
            this.id = id;
            this.firstfaceid = data[4].Replace("$", "").Trim();
        }

        /// <summary>
        /// Gets the ID of the first Face in this shell
        /// </summary>
        public string FirstFaceID
        { get { return this.firstfaceid; } }

        

    }
}
