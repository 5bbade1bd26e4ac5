namespace StruMIS.BIMReview.Interop.IFC.IFC2X
{
    /// <summary>
    /// The IFC2X enumeration IfcUnitEnum.
    /// </summary>
    public enum IfcUnitEnum
    {
        /// <summary>.ABSORBEDDOSEUNIT.</summary>
        ABSORBEDDOSEUNIT,
        /// <summary>.AMOUNTOFSUBSTANCEUNIT.</summary>
        AMOUNTOFSUBSTANCEUNIT,
        /// <summary>.AREAUNIT.</summary>
        AREAUNIT,
        /// <summary>.DOSEEQUIVALENTUNIT.</summary>
        DOSEEQUIVALENTUNIT,
        /// <summary>.ELECTRICCAPACITANCEUNIT.</summary>
        ELECTRICCAPACITANCEUNIT,
        /// <summary>.ELECTRICCHARGEUNIT.</summary>
        ELECTRICCHARGEUNIT,
        /// <summary>.ELECTRICCONDUCTANCEUNIT.</summary>
        ELECTRICCONDUCTANCEUNIT,
        /// <summary>.ELECTRICCURRENTUNIT.</summary>
        ELECTRICCURRENTUNIT,
        /// <summary>.ELECTRICRESISTANCEUNIT.</summary>
        ELECTRICRESISTANCEUNIT,
        /// <summary>.ELECTRICVOLTAGEUNIT.</summary>
        ELECTRICVOLTAGEUNIT,
        /// <summary>.ENERGYUNIT.</summary>
        ENERGYUNIT,
        /// <summary>.FORCEUNIT.</summary>
        FORCEUNIT,
        /// <summary>.FREQUENCYUNIT.</summary>
        FREQUENCYUNIT,
        /// <summary>.ILLUMINANCEUNIT.</summary>
        ILLUMINANCEUNIT,
        /// <summary>.INDUCTANCEUNIT.</summary>
        INDUCTANCEUNIT,
        /// <summary>.LENGTHUNIT.</summary>
        LENGTHUNIT,
        /// <summary>.LUMINOUSFLUXUNIT.</summary>
        LUMINOUSFLUXUNIT,
        /// <summary>.LUMINOUSINTENSITYUNIT.</summary>
        LUMINOUSINTENSITYUNIT,
        /// <summary>.MAGNETICFLUXDENSITYUNIT.</summary>
        MAGNETICFLUXDENSITYUNIT,
        /// <summary>.MAGNETICFLUXUNIT.</summary>
        MAGNETICFLUXUNIT,
        /// <summary>.MASSUNIT.</summary>
        MASSUNIT,
        /// <summary>.PLANEANGLEUNIT.</summary>
        PLANEANGLEUNIT,
        /// <summary>.POWERUNIT.</summary>
        POWERUNIT,
        /// <summary>.PRESSUREUNIT.</summary>
        PRESSUREUNIT,
        /// <summary>.RADIOACTIVITYUNIT.</summary>
        RADIOACTIVITYUNIT,
        /// <summary>.SOLIDANGLEUNIT.</summary>
        SOLIDANGLEUNIT,
        /// <summary>.THERMODYNAMICTEMPERATUREUNIT.</summary>
        THERMODYNAMICTEMPERATUREUNIT,
        /// <summary>.TIMEUNIT.</summary>
        TIMEUNIT,
        /// <summary>.VOLUMEUNIT.</summary>
        VOLUMEUNIT,
        /// <summary>.USERDEFINED.</summary>
        USERDEFINED
    }
}
