namespace StruMIS.BIMReview.Interop.IFC.IFC2X2
{
    /// <summary>
    /// The IFC2X2 enumeration IfcTrimmingPreference.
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
