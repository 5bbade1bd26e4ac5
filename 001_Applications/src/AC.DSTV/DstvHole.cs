namespace AC.DSTV
{
    /// <summary>
    /// A hole of a DSTV BO block.
    /// </summary>
    public class DstvHole
    {
        /// <summary>
        /// Initializes a hole.
        /// </summary>
        /// <param name="face">the face it is drilled in</param>
        /// <param name="x">its centre along the part</param>
        /// <param name="y">its centre across the face</param>
        /// <param name="diameter">its diameter</param>
        /// <param name="depth">its depth, 0 through</param>
        /// <param name="extra">the fields after the depth (slots), written back as read</param>
        public DstvHole(Face face, double x, double y, double diameter, double depth, string extra = "")
        {
            Face = face;
            X = x;
            Y = y;
            Diameter = diameter;
            Depth = depth;
            Extra = extra;
        }

        /// <summary>Gets the face it is drilled in.</summary>
        public Face Face { get; }

        /// <summary>Gets the centre along the part.</summary>
        public double X { get; }

        /// <summary>Gets the centre across the face.</summary>
        public double Y { get; }

        /// <summary>Gets the diameter.</summary>
        public double Diameter { get; }

        /// <summary>Gets the depth, 0 through.</summary>
        public double Depth { get; }

        /// <summary>Gets the fields after the depth, as read.</summary>
        public string Extra { get; }
    }
}
