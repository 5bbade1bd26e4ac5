namespace StruMIS.BIMReview.Interop.IFC.IFC2X
{
    /// <summary>
    /// The IFC2X enumeration IfcSIUnitName.
    /// </summary>
    public enum IfcSIUnitName
    {
        /// <summary>.AMPERE.</summary>
        AMPERE,
        /// <summary>.BECQUEREL.</summary>
        BECQUEREL,
        /// <summary>.CANDELA.</summary>
        CANDELA,
        /// <summary>.COULOMB.</summary>
        COULOMB,
        /// <summary>.CUBIC_METRE.</summary>
        CUBIC_METRE,
        /// <summary>.DEGREE_CELSIUS.</summary>
        DEGREE_CELSIUS,
        /// <summary>.FARAD.</summary>
        FARAD,
        /// <summary>.GRAM.</summary>
        GRAM,
        /// <summary>.GRAY.</summary>
        GRAY,
        /// <summary>.HENRY.</summary>
        HENRY,
        /// <summary>.HERTZ.</summary>
        HERTZ,
        /// <summary>.JOULE.</summary>
        JOULE,
        /// <summary>.KELVIN.</summary>
        KELVIN,
        /// <summary>.LUMEN.</summary>
        LUMEN,
        /// <summary>.LUX.</summary>
        LUX,
        /// <summary>.METRE.</summary>
        METRE,
        /// <summary>.MOLE.</summary>
        MOLE,
        /// <summary>.NEWTON.</summary>
        NEWTON,
        /// <summary>.OHM.</summary>
        OHM,
        /// <summary>.PASCAL.</summary>
        PASCAL,
        /// <summary>.RADIAN.</summary>
        RADIAN,
        /// <summary>.SECOND.</summary>
        SECOND,
        /// <summary>.SIEMENS.</summary>
        SIEMENS,
        /// <summary>.SIEVERT.</summary>
        SIEVERT,
        /// <summary>.SQUARE_METRE.</summary>
        SQUARE_METRE,
        /// <summary>.STERADIAN.</summary>
        STERADIAN,
        /// <summary>.TESLA.</summary>
        TESLA,
        /// <summary>.VOLT.</summary>
        VOLT,
        /// <summary>.WATT.</summary>
        WATT,
        /// <summary>.WEBER.</summary>
        WEBER
    }
}
