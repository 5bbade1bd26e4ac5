namespace StruMIS.BIMReview.Interop.MBS
{
    /// <summary>
    /// A grid line of the GridSystem (an XGrid or a YGrid element).
    /// </summary>
    public class Grid
    {
        /// <summary>The Id.</summary>
        public short GridID;

        /// <summary>The name.</summary>
        public string Name;

        /// <summary>The X of an XGrid, the Y of a YGrid.</summary>
        public double Locate;
    }
}
