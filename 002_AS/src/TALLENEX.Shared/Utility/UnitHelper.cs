using System;

namespace TALLENEX.Shared.Utility
{
  public static class UnitHelper
  {
    public static IUnit ConvertToUnit(double value, Type unitType)
    {
      switch (unitType.Name)
      {
        case "Length":
          return (IUnit) (Length) value;
        case "Area":
          return (IUnit) (global::TALLENEX.Shared.Utility.Area) value;
        case "Volume":
          return (IUnit) (global::TALLENEX.Shared.Utility.Volume) value;
        case "Mass":
          return (IUnit) (global::TALLENEX.Shared.Utility.Mass) value;
        default:
          throw new ArgumentException(string.Format("Unrecognised unit type {0}", (object) unitType));
      }
    }

    /// <summary>
    /// Formats a number as a value of the unit type, for the unit formatters; an argument that is not a number is formatted as itself.
    /// </summary>
    public static string Format(string fmt, object arg, IFormatProvider formatProvider, Type unitType)
    {
      if (!(arg is IConvertible) || ((IConvertible) arg).GetTypeCode() < TypeCode.SByte || ((IConvertible) arg).GetTypeCode() > TypeCode.Decimal)
        return arg is IFormattable ? ((IFormattable) arg).ToString(fmt, formatProvider) : (arg != null ? arg.ToString() : string.Empty);
      return ((IFormattable) UnitHelper.ConvertToUnit(Convert.ToDouble(arg), unitType)).ToString(fmt, formatProvider);
    }
  }
}
