namespace StruMIS.BIMReview.Interop.MBS
{
    /// <summary>
    /// A Weld element of the WeldTable.
    /// </summary>
    public class WeldTableEntry
    {
        /// <summary>The name.</summary>
        public string Name;

        /// <summary>The Id.</summary>
        public short WeldTableEntryID;

        /// <summary>The size.</summary>
        public float Size;

        /// <summary>The type.</summary>
        public string Type;
    }
}
