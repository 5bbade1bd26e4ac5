namespace StruMIS.BIMReview.Interop.IFC.IFC2X
{
    /// <summary>
    /// The IFC2X enumeration IfcSIPrefix.
    /// </summary>
    public enum IfcSIPrefix
    {
        /// <summary>.EXA.</summary>
        EXA,
        /// <summary>.PETA.</summary>
        PETA,
        /// <summary>.TERA.</summary>
        TERA,
        /// <summary>.GIGA.</summary>
        GIGA,
        /// <summary>.MEGA.</summary>
        MEGA,
        /// <summary>.KILO.</summary>
        KILO,
        /// <summary>.HECTO.</summary>
        HECTO,
        /// <summary>.DECA.</summary>
        DECA,
        /// <summary>.DECI.</summary>
        DECI,
        /// <summary>.CENTI.</summary>
        CENTI,
        /// <summary>.MILLI.</summary>
        MILLI,
        /// <summary>.MICRO.</summary>
        MICRO,
        /// <summary>.NANO.</summary>
        NANO,
        /// <summary>.PICO.</summary>
        PICO,
        /// <summary>.FEMTO.</summary>
        FEMTO,
        /// <summary>.ATTO.</summary>
        ATTO
    }
}
