using System.Collections.Generic;
using System.Globalization;

namespace AC.DSTV
{
    /// <summary>
    /// The ST block of a DSTV NC1 file: one field a line (order, drawing, phase, piece, steel grade, quantity, profile, profile
    /// code, length, profile height, flange width, flange thickness, web thickness, radius, weight and paint area a metre,
    /// the four end cuts, and text).
    /// </summary>
    public class DstvHeader
    {
        private const int ProfileNameField = 6;
        private const int ProfileCodeField = 7;
        private const int LengthField = 8;
        private const int ProfileHeightField = 9;

        /// <summary>
        /// Gets the fields in their order, as read.
        /// </summary>
        public List<string> Fields { get; } = new List<string>();

        /// <summary>
        /// Gets the profile's name, e.g. WESTOK600-0-0-0-300-0-0-0 or PL10*400.
        /// </summary>
        public string ProfileName
        {
            get { return GetField(ProfileNameField); }
        }

        /// <summary>
        /// Gets the profile code: I, U, L, B (plate), RO, RU, M, C, T or SO.
        /// </summary>
        public string ProfileCode
        {
            get { return GetField(ProfileCodeField); }
        }

        /// <summary>
        /// Gets the length of the part.
        /// </summary>
        public double Length
        {
            get { return GetNumber(LengthField); }
        }

        /// <summary>
        /// Gets the height of the profile, the width of a plate.
        /// </summary>
        public double ProfileHeight
        {
            get { return GetNumber(ProfileHeightField); }
        }

        private string GetField(int index)
        {
            return index < Fields.Count ? Fields[index] : string.Empty;
        }

        private double GetNumber(int index)
        {
            string field = GetField(index);
            return field.Length == 0 ? 0.0 : double.Parse(field, CultureInfo.InvariantCulture);
        }
    }
}
