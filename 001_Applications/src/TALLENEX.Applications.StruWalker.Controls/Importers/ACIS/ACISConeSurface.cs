/*
 * Turns one tokenized cone-surface record into typed values: an id, three vectors (centre, axis,
 * major centre) and three scalars (radius ratio, cosine, sine), exposed through read-only
 * properties. Both constructors read the same twelve numbers in the same order. The one-argument
 * form takes the id from token 0 and starts the numbers at token 3. The two-argument form takes
 * the id from the caller and starts at token 2. Every number goes through double.Parse, so any
 * malformed or missing token stops construction with an exception.
 */
using System;
using TALLENEX.Shared.Geometry;
using TALLENEX.Shared.Geometry.SolidModel;
using System.Globalization;

namespace TALLENEX.Applications.StruWalker.Controls.Importers.ACIS
{
    /// <summary>
    /// ACIS Cone Surface
    /// </summary>
    public class ACISConeSurface
    {
        /// <summary>
        /// Read from token 0 with every hyphen removed, not just a leading one, so "-1-7" becomes
        /// "17".
        /// </summary>
        private string id;
        private Vector3 center;
        private Vector3 axis;
        private Vector3 majorcenter;
        private  double radiusratio;
        /// <summary>
        /// The cosine and sine are stored exactly as read; nothing checks that they form a unit
        /// pair, and neither is derived from the other.
        /// </summary>
        private  double cosangle;
        private  double sinangle;
        

        /// <summary>
        /// Construct a cone surface 
        /// </summary>
        /// <param name="data"></param>
        public ACISConeSurface(string[] data)
        {
            this.id = data[0].Replace("-", "").Trim();
            // Invariant culture makes "0.5" parse as one half on any machine, even where the
            // locale uses a comma as the decimal separator. A malformed token throws
            // FormatException, and an array that is too short throws IndexOutOfRangeException.
            this.center.X = double.Parse(data[3],CultureInfo.InvariantCulture );
            this.center.Y = double.Parse(data[4],CultureInfo.InvariantCulture);
            this.center.Z = double.Parse(data[5],CultureInfo.InvariantCulture);
            this.axis.X = double.Parse(data[6],CultureInfo.InvariantCulture);
            this.axis.Y = double.Parse(data[7],CultureInfo.InvariantCulture);
            this.axis.Z = double.Parse(data[8],CultureInfo.InvariantCulture);
            this.majorcenter.X = double.Parse(data[9],CultureInfo.InvariantCulture);
            this.majorcenter.Y = double.Parse(data[10],CultureInfo.InvariantCulture);
            this.majorcenter.Z = double.Parse(data[11],CultureInfo.InvariantCulture);
            // The radius ratio comes right after the nine vector components: token 12 here and
            // token 11 in the other constructor.
            this.radiusratio = double.Parse(data[12],CultureInfo.InvariantCulture);
            this.cosangle = double.Parse(data[13],CultureInfo.InvariantCulture);
            this.sinangle = double.Parse(data[14],CultureInfo.InvariantCulture);

        }


        /// <summary>
        /// Construct a cone surface 
        /// </summary>
        /// <param name="data"></param>
        /// <param name="id">ID of the current surface</param>
         public ACISConeSurface(string[] data,string id)
        {
            // Every index is one lower than in the one-argument constructor because the id is
            // supplied separately; for example, centre X comes from token 2 here instead of token
            // 3.
            this.id = id;
            this.center.X = double.Parse(data[2],CultureInfo.InvariantCulture);
            this.center.Y = double.Parse(data[3],CultureInfo.InvariantCulture);
            this.center.Z = double.Parse(data[4],CultureInfo.InvariantCulture);
            this.axis.X = double.Parse(data[5],CultureInfo.InvariantCulture);
            this.axis.Y = double.Parse(data[6],CultureInfo.InvariantCulture);
            this.axis.Z = double.Parse(data[7],CultureInfo.InvariantCulture);
            this.majorcenter.X = double.Parse(data[8],CultureInfo.InvariantCulture);
            this.majorcenter.Y = double.Parse(data[9],CultureInfo.InvariantCulture);
            this.majorcenter.Z = double.Parse(data[10],CultureInfo.InvariantCulture);
            this.radiusratio = double.Parse(data[11],CultureInfo.InvariantCulture);
            this.cosangle = double.Parse(data[12],CultureInfo.InvariantCulture);
            this.sinangle = double.Parse(data[13],CultureInfo.InvariantCulture);

        }

        /// <summary>
        /// Gets the Center
        /// </summary>
        public Vector3 Center { get{ return this.center;} }

        /// <summary>
        /// Gets the Axis
        /// </summary>
        public Vector3 Axis { get{ return this.axis;} }

        /// <summary>
        /// Gets the major center
        /// </summary>
        public Vector3 MajorCenter { get { return this.majorcenter;} }

        /// <summary>
        /// Gets the COS angle
        /// </summary>
        public double COSAngle {get {return this.cosangle;}}

        /// <summary>
        /// Gets the SIN Angle
        /// </summary>
        public double SINAngle {get {return this.sinangle;}}

        /// <summary>
        /// Gets the raduis ratiio
        /// </summary>
        public double RadiusRatio {get {return this.radiusratio ;}}
    }
}
