/*
 * Wraps a raw double by casting it to the unit type whose simple name matches unitType, so the
 * double must already be in that type's stored unit. The namespace is not checked. Other names
 * throw ArgumentException.
 */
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
  }
}
