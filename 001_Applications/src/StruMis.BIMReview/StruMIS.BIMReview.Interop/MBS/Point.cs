namespace StruMIS.BIMReview.Interop.MBS
{
    /// <summary>
    /// A point or vector of an MBS XML file (elements X, Y, Z), in the file's units; point sets key it by its Id.
    /// </summary>
    public struct Point
    {
        /// <summary>The X co-ordinate.</summary>
        public double X;

        /// <summary>The Y co-ordinate.</summary>
        public double Y;

        /// <summary>The Z co-ordinate.</summary>
        public double Z;
    }
}
