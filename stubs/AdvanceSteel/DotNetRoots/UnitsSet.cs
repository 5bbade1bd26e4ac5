// Stands in for Advance Steel's units of a drawing.
namespace Autodesk.AdvanceSteel.DotNetRoots.Units
{
    /// <summary>
    /// The units of a drawing.
    /// </summary>
    public sealed class UnitsSet
    {
        internal UnitsSet(Unit distance)
        {
            UnitOfDistance = distance;
        }

        /// <summary>Gets the unit of distance.</summary>
        public Unit UnitOfDistance { get; }
    }

    /// <summary>
    /// A unit: its symbol (mm, in.) and the divisor of its precision.
    /// </summary>
    public sealed class Unit
    {
        internal Unit(string symbol, long precisionDivisor)
        {
            Symbol = symbol;
            PrecisionDivisor = precisionDivisor;
        }

        /// <summary>Gets the symbol.</summary>
        public string Symbol { get; }

        /// <summary>Gets the precision divisor.</summary>
        public long PrecisionDivisor { get; }
    }
}
