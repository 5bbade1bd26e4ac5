using System;
using TALLENEX.Shared.Geometry;
using TALLENEX.Shared.Geometry.SolidModel;
using System.Globalization;

namespace TALLENEX.Applications.StruWalker.Controls.Importers.ACIS
{
    /// <summary>
    /// ACIS Surface Base clas
    /// </summary>
    public class ACISSurface
    {
        //Private variables
        private string id;
        private Vector3  position;
        private Vector3 normal;
      
        /// <summary>
        /// unknown
        /// </summary>
        private Vector3 localy;
      
        /// <summary>
        /// Unknown  
        /// </summary>
        private string direction ;

        /// <summary>
        /// Construct an ACISSURface
        /// </summary>
        /// <param name="data">
        /// string parameters contain id, plane position, normal and loc y vectors and direction</param>
        public ACISSurface(string[] data) 
        {
            // Token layout: 0 id, 3-5 position, 6-8 normal, 9-11 local y, 12 direction, so at
            // least 13 tokens are needed. Numbers use InvariantCulture, and a bad token throws.
            this.id = data[0].Replace ("-","").Trim();
            this.position.X = double.Parse(data[3].Trim(),CultureInfo.InvariantCulture);
            this.position.Y = double.Parse(data[4].Trim(), CultureInfo.InvariantCulture);
            this.position.Z = double.Parse(data[5].Trim(), CultureInfo.InvariantCulture);

            this.normal.X = double.Parse(data[6].Trim(), CultureInfo.InvariantCulture);
            this.normal.Y = double.Parse(data[7].Trim(), CultureInfo.InvariantCulture);
            this.normal.Z = double.Parse(data[8].Trim(), CultureInfo.InvariantCulture);

            this.localy.X = double.Parse(data[9].Trim(), CultureInfo.InvariantCulture);
            this.localy.Y = double.Parse(data[10].Trim(), CultureInfo.InvariantCulture);
            this.localy.Z = double.Parse(data[11].Trim(), CultureInfo.InvariantCulture);

            this.direction = data[12].Trim();
        }

        /// <summary>
        /// Construct an ACISSURface
        /// </summary>
        /// <param name="data">
        /// string parameters contain id, plane position, normal and loc y vectors and direction</param>
        /// <param name="id">id of hte Surface Plane</param>
        public ACISSurface(string[] data,string id)
        {
            // The same order one index lower: 2-4 position, 5-7 normal, 8-10 local y, 11
            // direction.
            this.id = id;
            this.position.X = double.Parse(data[2].Trim(), CultureInfo.InvariantCulture);
            this.position.Y = double.Parse(data[3].Trim(), CultureInfo.InvariantCulture);
            this.position.Z = double.Parse(data[4].Trim(), CultureInfo.InvariantCulture);

            this.normal.X = double.Parse(data[5].Trim(), CultureInfo.InvariantCulture);
            this.normal.Y = double.Parse(data[6].Trim(), CultureInfo.InvariantCulture);
            this.normal.Z = double.Parse(data[7].Trim(), CultureInfo.InvariantCulture);

            this.localy.X = double.Parse(data[8].Trim(), CultureInfo.InvariantCulture);
            this.localy.Y = double.Parse(data[9].Trim(), CultureInfo.InvariantCulture);
            this.localy.Z = double.Parse(data[10].Trim(), CultureInfo.InvariantCulture);

            this.direction = data[11].Trim();
        }

        /// <summary>
        /// converts the ACISSurface to a acSurface plane
        /// </summary>
        public Plane SurfacePlane
        {
            // Built from position and normal alone, so local y and direction have no effect on the
            // plane. A new Plane is created on each read.
            get { return new Plane(this.position,this.normal); }
        }
    }
}
