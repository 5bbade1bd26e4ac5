namespace StruMIS.BIMReview.Interop.IFC.IFC2X4
{
    /// <summary>
    /// The IFC4 enumeration IfcTrimmingPreference.
    /// </summary>
    public enum IfcTrimmingPreference
    {
        /// <summary>.CARTESIAN.</summary>
        CARTESIAN,
        /// <summary>.PARAMETER.</summary>
        PARAMETER,
        /// <summary>.UNSPECIFIED.</summary>
        UNSPECIFIED
    }
}
