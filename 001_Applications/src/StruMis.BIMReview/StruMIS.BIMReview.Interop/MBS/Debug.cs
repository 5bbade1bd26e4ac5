namespace StruMIS.BIMReview.Interop.MBS
{
    /// <summary>
    /// The Debug element of a plate: where the plate comes from.
    /// </summary>
    public class Debug
    {
        /// <summary>The file Id.</summary>
        public short FileID;

        /// <summary>The file name.</summary>
        public string Filename;

        /// <summary>The unique Id.</summary>
        public short UniqueID;
    }
}
