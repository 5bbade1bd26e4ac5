using System;
using System.Linq;
using TALLENEX.Shared.Geometry;
using TALLENEX.Shared.Geometry.SolidModel;
using System.Globalization;

namespace TALLENEX.Applications.StruWalker.Controls.Importers.ACIS
{
    /// <summary>
    /// ACIS point base class
    /// </summary>
    public class ACISPoint
    {
        //Private Variables
        private string ID;
        private Vector3 point;

        /// <summary>
        /// Construct Point from formatted string
        /// </summary>
        /// <param name="data">
        /// formatted string parameters; id,refCount ,subtypeCount,x-coord, y-coord, z-coord, and subtype IDs</param>
        public ACISPoint(string[] data)
        {
            // Coordinates are tokens 3 to 5, parsed with InvariantCulture so "." is always the
            // decimal separator. A non-numeric token throws out of the constructor.
            this.ID = data[0].Replace("-", "").Trim();  
            this.point.X = double.Parse(data[3].Trim(),CultureInfo.InvariantCulture);
            this.point.Y = double.Parse(data[4].Trim(), CultureInfo.InvariantCulture);
            this.point.Z = double.Parse(data[5].Trim(), CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Contruct a point from xyz coordinates
        /// </summary>
        /// <param name="data"> array of xyz coordinates</param>
        /// <param name="id"> the ID of the point</param>
        public ACISPoint(string[] data,string id )
        {
            // The caller supplies the id, and the coordinates sit one index lower, at 2, 3 and 4.
            this.ID = id;
            this.point.X = double.Parse(data[2].Trim(), CultureInfo.InvariantCulture);
            this.point.Y = double.Parse(data[3].Trim(), CultureInfo.InvariantCulture);
            this.point.Z = double.Parse(data[4].Trim(), CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Returns the Position (xyz) of the point
        /// </summary>
        public Vector3 PointPos { get { return this.point; } }
    }
}
