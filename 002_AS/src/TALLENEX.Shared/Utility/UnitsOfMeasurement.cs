namespace TALLENEX.Shared.Utility
{
    /// <summary>
    /// Specifies the units of measurement to use.
    /// </summary>
    public enum UnitsOfMeasurement
    {
        /// <summary>
        /// The model has been set up with metric units of measurements -- nonimperial (which usually means Millimeters as the 
        /// smallest unit of measurement).
        /// </summary>
        Metric,

        /// <summary>
        /// The model has been set up with imperial units of measurement -- nonmetric (which usually means fractions of an inch 
        /// as the smallest unit of measurement).
        /// </summary>
        Imperial
    }

    /// <summary>
    /// Specifies the units of mass to use.
    /// </summary>
    public enum UnitsOfMass
    {
        /// <summary>
        /// Kilograms.
        /// </summary>
        Kilograms,

        /// <summary>
        /// Metric tons.
        /// </summary>
        MetricTons,

        /// <summary>
        /// Pounds (avoirdupois).
        /// </summary>
        Pounds,

        /// <summary>
        /// Short tons.
        /// </summary>
        ShortTons,

        /// <summary>
        /// Long tons.
        /// </summary>
        LongTons
    }

    /// <summary>
    /// Specifies the units of area to use.
    /// </summary>
    public enum UnitsOfArea
    {
        /// <summary>
        /// Millimeters squared.
        /// </summary>
        MillimetersSquared,

        /// <summary>
        /// Meters squared.
        /// </summary>
        MetersSquared,

        /// <summary>
        /// Inches squared.
        /// </summary>
        InchesSquared,

        /// <summary>
        /// Feet squared.
        /// </summary>
        FeetSquared
    }

    /// <summary>
    /// Specifies the units of volume to use.
    /// </summary>
    public enum UnitsOfVolume
    {
        /// <summary>
        /// Millimeters cubed.
        /// </summary>
        MillimetersCubed,

        /// <summary>
        /// Meters cubed.
        /// </summary>
        MetersCubed,

        /// <summary>
        /// Inches cubed.
        /// </summary>
        InchesCubed,

        /// <summary>
        /// Feet cubed.
        /// </summary>
        FeetCubed
    }

    /// <summary>
    /// Specifies the units of any number equal to the nth power to use.
    /// </summary>
    public enum UnitsOfNthPower
    {
        /// <summary>
        /// Millimeters.
        /// </summary>
        MillimetersToPowerN,

        /// <summary>
        /// Meters.
        /// </summary>
        MetersToPowerN,

        /// <summary>
        /// Inches.
        /// </summary>
        InchesToPowerN,

        /// <summary>
        /// Feet.
        /// </summary>
        FeetToPowerN
    }

    /// <summary>
    /// Specifies the style to use when describing a given value in inches.
    /// </summary>
    public enum InchDisplayStyle
    {
        /// <summary>
        /// The value will be formatted as a fractional like this: 1"-1/2"
        /// </summary>
        Fraction,

        /// <summary>
        /// The value will be formatted as a decimal like this: 1.500"
        /// </summary>
        Decimal,

        /// <summary>
        /// The app will determine whether the value should format as Fractional or Decimal based on the value.
        /// </summary>
        FractionOrDecimal
    }

    /// <summary>
    /// Most applications that use imperial measurement can set a smallest value denominator; this sets the denominators you can use.
    /// </summary>
    public enum ImperialDenominators
    {
        /// <summary>
        /// 1/2
        /// </summary>
        Second = 2,

        /// <summary>
        /// 1/4
        /// </summary>
        Fourth = 4,

        /// <summary>
        /// 1/8
        /// </summary>
        Eigth = 8,
        
        /// <summary>
        /// 1/16
        /// </summary>
        Sixteenth = 16,

        /// <summary>
        /// 1/32
        /// </summary>
        ThirtySecond = 32,

        /// <summary>
        /// 1/64
        /// </summary>
        SixtyFourth = 64
    }
}
