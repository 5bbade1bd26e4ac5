/*
 * Builds a straight-line curve from a tokenized record: three tokens give a position, the next
 * three give a direction, and LineCurve combines them into a Line. Unlike the other record
 * readers, it does not fail on bad numbers. Each component is parsed on its own, and if parsing
 * throws for any reason, that component falls back to zero. A damaged or truncated record
 * therefore still yields a curve.
 */
using System;
using System.Linq;
using TALLENEX.Shared.Geometry;
using TALLENEX.Shared.Geometry.SolidModel;
using System.Globalization;

namespace TALLENEX.Applications.StruWalker.Controls.Importers.ACIS
{
    /// <summary>
    /// ACIS Straight Curve => Has to be a straight curve
    /// </summary>
    public class ACISStraightCurve
    {

        private string id;

        private Vector3 position;
        private Vector3 direction;

        
        /// <summary>
        /// Construct from string parameters
        /// </summary>
        /// <param name="data"></param>
        public ACISStraightCurve(string[] data)
        {
            // Hyphens are stripped, but the id is not trimmed, so any surrounding spaces stay part
            // of it.
            this.id = data[0].Replace("-", "");

            // Each component has its own try block, so one bad token zeroes only that component.
            // With tokens "1.5", "x", "2", the position becomes (1.5, 0, 2). The catch also
            // absorbs a missing index, so an array that ends at token 5 gives a full position and
            // a zero direction.
            try
            {
                this.position.X = double.Parse(data[3], CultureInfo.InvariantCulture);
            }
            catch
            { this.position.X = 0; }
            try
            {
                this.position.Y = double.Parse(data[4], CultureInfo.InvariantCulture);
            }
            catch
            { this.position.Y = 0; }
            try
            {
                this.position.Z = double.Parse(data[5], CultureInfo.InvariantCulture);
            }
            catch
            { this.position.Z = 0; }

            // If all three direction tokens fail, the direction becomes the zero vector, and that
            // is passed on to the Line unchanged.
            try
            {
                this.direction.X = double.Parse(data[6], CultureInfo.InvariantCulture);
            }
            catch
            { this.direction.X = 0; }
            try
            {
                this.direction.Y = double.Parse(data[7], CultureInfo.InvariantCulture);
            }
            catch
            { this.direction.Y = 0; }
            try
            {
                this.direction.Z = double.Parse(data[8], CultureInfo.InvariantCulture);
            }
            catch
            { this.direction.Z = 0; }
        }
        
        
        /// <summary>
        /// Construct from string parameters
        /// </summary>
        /// <param name="data"></param>
        /// <param name="id">ID of the current curve</param>
        public ACISStraightCurve(string[] data,string id)
        {
            // Indices are one lower than in the one-argument constructor because the id comes from
            // the caller: position from tokens 2 to 4, direction from tokens 5 to 7.
            this.id = id;

            try
            {
                this.position.X = double.Parse(data[2], CultureInfo.InvariantCulture);
            }
            catch
            { this.position.X = 0; }
            try
            {
                this.position.Y = double.Parse(data[3], CultureInfo.InvariantCulture);
            }
            catch
            { this.position.Y = 0; }
            try
            {
                this.position.Z = double.Parse(data[4], CultureInfo.InvariantCulture);
            }
            catch
            { this.position.Z = 0; }

            try
            {
                this.direction.X = double.Parse(data[5], CultureInfo.InvariantCulture);
            }
            catch
            { this.direction.X = 0; }
            try
            {
                this.direction.Y = double.Parse(data[6], CultureInfo.InvariantCulture);
            }
            catch
            { this.direction.Y = 0; }
            try
            {
                this.direction.Z = double.Parse(data[7], CultureInfo.InvariantCulture);
            }
            catch
            { this.direction.Z = 0; }
        }

        /// <summary>
        /// returns a Case Line curve
        /// </summary>
        public Line LineCurve
        {
            // A new Line is built on every read from the stored position and direction, and the
            // direction is not normalised here.
            get
            {
                return new Line(this.position,this.direction);
            }
        }
        


    }
}
