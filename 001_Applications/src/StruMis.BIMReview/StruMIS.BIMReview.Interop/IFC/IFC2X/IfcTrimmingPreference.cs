namespace StruMIS.BIMReview.Interop.IFC.IFC2X
{
    /// <summary>
    /// The IFC2X enumeration IfcTrimmingPreference.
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
