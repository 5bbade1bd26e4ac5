using System;
using System.Linq;
using TALLENEX.Shared.Geometry;
using TALLENEX.Shared.Geometry.SolidModel;

namespace TALLENEX.Applications.StruWalker.Controls.Importers.ACIS
{
    /// <summary>
    /// ACIS Lump; seems this becomes Brep
    /// </summary>
    public class ACISLump
    {
         /// <summary>
        /// Id of the Lump
        /// </summary>
        private string id;

        /// <summary>
        /// the id of the next lump
        /// </summary>
        private string nextlumpid;

        /// <summary>
        /// the id of the first shell of the lump
        /// </summary>
        private string firstshellid;

      
        /// <summary>
        /// Construct a Lump from a string
        /// </summary>
        /// <param name="data"> parameters of the string</param>
        public ACISLump(string[] data)
        {
            // Token layout: 0 id, 3 next lump, 4 first shell. Hyphens are removed from the id and
            // "$" from the references, so "$12" becomes "12".
            this.id = data[0].Replace("-", "").Trim();
            this.nextlumpid = data[3].Replace("$", "").Trim();
            this.firstshellid = data[4].Replace("$", "").Trim();
        }

        /// <summary>
        /// Construct a Lump from a string
        /// </summary>
        /// <param name="data"> parameters of the string</param>
        /// <param name="id"> id of the Lump</param>
        public ACISLump(string[] data,string id)
        {
            // One index lower, because the array starts after the id token.
            this.id = id;
            this.nextlumpid = data[2].Replace("$", "").Trim();
            this.firstshellid = data[3].Replace("$", "").Trim();
        }

        /// <summary>
        /// Gets the id of the next lump
        /// </summary>
        public string NextLumpID
        { get { return this.nextlumpid; } }

        /// <summary>
        /// Gets the ID of the first shell in the lump
        /// </summary>
        public string FirstShellID
        { get { return this.firstshellid; } }


    }
}
