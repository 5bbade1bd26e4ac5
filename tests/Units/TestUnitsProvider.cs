using TALLENEX.Shared.Utility;

namespace TALLENEX.Tests.Units
{
    /// <summary>
    /// A units provider with settable units, as a host application would hand one in.
    /// </summary>
    internal class TestUnitsProvider : IUnitsProvider
    {
        public UnitsOfMeasurement Units { get; set; }
        public UnitsOfMass UnitsOfMass { get; set; }
        /// <summary>
        /// Unset properties keep their enum defaults; precision 16 is the inch denominator these
        /// checks expect.
        /// </summary>
        public int ImperialPrecision { get; set; } = 16;
        public UnitsOfArea UnitsOfArea { get; set; }
        public UnitsOfVolume UnitsOfVolume { get; set; }
        public UnitsOfNthPower UnitsOfNthPower { get; set; }
        public InchDisplayStyle InchesDisplayStyle { get; set; }
    }
}
