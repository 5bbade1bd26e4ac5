using System.Collections.Generic;

namespace StruMIS.BIMReview.Interop.MBS
{
    /// <summary>
    /// A Piece element of a framing system: a shipping piece made of plates.
    /// </summary>
    public class Piece
    {
        /// <summary>The Id.</summary>
        public short PieceID;

        /// <summary>The piece mark.</summary>
        public string Mark;

        /// <summary>The kind.</summary>
        public string Kind;

        /// <summary>The name of its colour in the Colors element.</summary>
        public string Color;

        /// <summary>The type.</summary>
        public string Type;

        /// <summary>The number of plates.</summary>
        public short NumberOfPlates;

        /// <summary>The plates.</summary>
        public List<Plate> Plates;
    }
}
