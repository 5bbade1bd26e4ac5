using System;
using TALLENEX.Shared.Geometry;
using TALLENEX.Shared.Geometry.SolidModel;

namespace TALLENEX.Applications.StruWalker.Controls.Importers.ACIS
{
    /// <summary>
    /// class ACIS Body
    /// </summary>
    public class ACISBody
    {
        private string id;
        private string firstlumpid;
        

        /// <summary>
        /// Construct a new Body
        /// </summary>
        /// <param name="data">line of text parameters</param>
        public ACISBody(string[] data)
        {
            // Every hyphen in the first token is removed, so "-5" becomes "5". The first lump
            // reference is token 3, with "$" stripped.
            this.id = data[0].Replace("-","").Trim(); 
            this.firstlumpid = data[3].Trim().Replace("$", "");
        }

        /// <summary>
        ///  constrcut a body
        /// </summary>
        /// <param name="data">line of text parameters</param>
        /// <param name="id">ID to assign</param>
        public ACISBody(string[] data,string id)
        {
            // The array here starts one token later, so the lump reference is at index 2.
            this.id = id;
            this.firstlumpid =data[2].Trim().Replace("$","");
        }

        /// <summary>
        /// Gets the ID of the first lump in the body
        /// </summary>
        public string FirstLumpID 
        { get { return this.firstlumpid; } }



    }
}
