namespace TALLENEX.Shared.Geometry.SolidModel
{
    /// <summary>
    /// A B-rep solid held in stored form, to be extracted when needed.
    /// </summary>
    public class CompressedBrepSolid : ISolid
    {
        private readonly BrepSolid mSolid;

        /// <summary>
        /// Initializes the stored form of a solid.
        /// </summary>
        public CompressedBrepSolid(BrepSolid solid)
        {
            mSolid = solid;
        }

        /// <summary>
        /// Gets an independent copy of the whole solid; the flags choose parts of the stored form, which here holds only the solid.
        /// </summary>
        public BrepSolid ExtractBrepSolid(byte flags)
        {
            return mSolid.Clone();
        }
    }
}
