namespace TALLENEX.Shared.Utility
{
    /* This is a public interface so that an external assembly can create and populate the implemented class and pass it to the IUnit functions. */

    /// <summary>
    /// Defines the unit of measurement settings that will be provided.
    /// </summary>
    public interface IUnitsProvider
    {
        /// <summary>
        /// Gets the units of measurement to use.
        /// </summary>
        UnitsOfMeasurement Units { get; }

        /// <summary>
        /// Gets the units of mass to use.
        /// </summary>
        UnitsOfMass UnitsOfMass { get; }

        /// <summary>
        /// Gets the value that indicates the smallest inch division.
        /// </summary>
        int ImperialPrecision { get; }

        /// <summary>
        /// Gets the units of area to use.
        /// </summary>
        UnitsOfArea UnitsOfArea { get; }

        /// <summary>
        /// Gets the units of volume to use.
        /// </summary>
        UnitsOfVolume UnitsOfVolume { get; }

        /// <summary>
        /// Gets the units of a nth power to use.
        /// </summary>
        UnitsOfNthPower UnitsOfNthPower { get; }

        /// <summary>
        /// Gets the display style of inches to use.
        /// </summary>
        InchDisplayStyle InchesDisplayStyle { get; }
    }
}
