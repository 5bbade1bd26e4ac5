using System.Collections.Generic;

namespace StruMIS.BIMReview.Interop.MBS
{
    /// <summary>
    /// A FramingSystem element of a building: its pieces.
    /// </summary>
    public class FramingSystem
    {
        /// <summary>The Id.</summary>
        public short FramingSystemID;

        /// <summary>The name.</summary>
        public string Name;

        /// <summary>The kind.</summary>
        public string Kind;

        /// <summary>The number of pieces.</summary>
        public short NumberOfPieces;

        /// <summary>The pieces.</summary>
        public List<Piece> Pieces;
    }
}
