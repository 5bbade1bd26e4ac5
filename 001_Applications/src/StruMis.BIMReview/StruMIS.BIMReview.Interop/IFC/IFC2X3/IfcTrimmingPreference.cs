namespace StruMIS.BIMReview.Interop.IFC.IFC2X3
{
    /// <summary>
    /// The IFC2X3 enumeration IfcTrimmingPreference.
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
