namespace TALLENEX.Shared.Utility
{
    /// <summary>
    /// Defines the behaviors of a class for measurements.
    /// </summary>
    public interface IUnit
    {
        /// <summary>
        /// Returns a string that says what the Length value is in the settings provided.
        /// </summary>
        /// <param name="unitsProvider">A provider that tells us what the desired output settings are</param>
        /// <returns>The Length formatted as a string.</returns>
        string ToString(IUnitsProvider unitsProvider);
    }
}
