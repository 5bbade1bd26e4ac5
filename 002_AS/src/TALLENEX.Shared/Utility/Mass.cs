/*
 * Holds a mass as one double in kilograms and converts on each get or set for metric tons, pounds,
 * short tons and long tons. Text goes out either through a unit enum or provider, with three fixed
 * decimals, or through two-letter IFormattable codes. The parameterless and IConvertible ToString
 * use those codes. One parser always reads pounds in the invariant culture; the other reads the
 * provider's unit in the current culture. Ordering and the IConvertible members use the stored
 * kilograms.
 */
using System;

namespace TALLENEX.Shared.Utility
{
  [Serializable]
  [System.ComponentModel.TypeConverter(typeof (TALLENEX.Shared.Utility.MassConverter))]
  public struct Mass : global::TALLENEX.Shared.Utility.IUnit, IFormattable, IConvertible, IComparable, IComparable<Mass>
  {
    /// <summary>
    /// Exact pound in kilograms. The short and long tons below are 2000 and 2240 of these pounds,
    /// so 2000 × 0.45359237 = 907.18474.
    /// </summary>
    public const double PoundsToKilograms = 0.45359237;
    public const double ShortTonToKilograms = 907.18474;
    public const double LongTonToKilograms = 1016.0469088;
    /// <summary>
    /// Used by ToString(UnitsOfMass). The IFormattable path uses "#.000" instead, which drops a
    /// zero integer part.
    /// </summary>
    public const string FloatingPointFormat = "#0.000";
    /// <summary>
    /// Every unit property and conversion reads or writes kilograms here, so a default Mass is
    /// zero.
    /// </summary>
    private double mValueInKilograms;

    public double Kilograms
    {
      get
      {
        return this.mValueInKilograms;
      }
      set
      {
        this.mValueInKilograms = value;
      }
    }

    public double MetricTons
    {
      get
      {
        return this.mValueInKilograms / 1000.0;
      }
      set
      {
        this.mValueInKilograms = value * 1000.0;
      }
    }

    public double Pounds
    {
      get
      {
        return this.mValueInKilograms / 0.45359237;
      }
      set
      {
        this.mValueInKilograms = value * 0.45359237;
      }
    }

    public double ShortTons
    {
      get
      {
        return this.mValueInKilograms / 907.18474;
      }
      set
      {
        this.mValueInKilograms = value * 907.18474;
      }
    }

    public double LongTons
    {
      get
      {
        return this.mValueInKilograms / 1016.0469088;
      }
      set
      {
        this.mValueInKilograms = value * 1016.0469088;
      }
    }

    /// <summary>
    /// Both implicit conversions are in kilograms.
    /// </summary>
    public static implicit operator double(global::TALLENEX.Shared.Utility.Mass mass)
    {
      return mass.mValueInKilograms;
    }

    public static implicit operator global::TALLENEX.Shared.Utility.Mass(double mass)
    {
      global::TALLENEX.Shared.Utility.Mass mass1 = new global::TALLENEX.Shared.Utility.Mass();
      mass1.mValueInKilograms = mass;
      return mass1;
    }

    public override string ToString()
    {
      return this.ToString((string) null, (IFormatProvider) null);
    }

    /// <summary>
    /// An undefined enum value throws ArgumentException. Example: 1000 kg as Pounds is 1000 /
    /// 0.45359237 ≈ 2204.6226, written "2204.623".
    /// </summary>
    public string ToString(UnitsOfMass units)
    {
      switch (units)
      {
        case UnitsOfMass.Kilograms:
          return this.Kilograms.ToString("#0.000");
        case UnitsOfMass.MetricTons:
          return this.MetricTons.ToString("#0.000");
        case UnitsOfMass.Pounds:
          return this.Pounds.ToString("#0.000");
        case UnitsOfMass.ShortTons:
          return this.ShortTons.ToString("#0.000");
        case UnitsOfMass.LongTons:
          return this.LongTons.ToString("#0.000");
        default:
          throw new ArgumentException("Invalid units specified");
      }
    }

    /// <summary>
    /// A null provider means kilograms.
    /// </summary>
    public string ToString(IUnitsProvider unitsProvider)
    {
      if (unitsProvider == null)
        return this.ToString(UnitsOfMass.Kilograms);
      return this.ToString(unitsProvider.UnitsOfMass);
    }

    /// <summary>
    /// Parses a mass written in pounds, as imperial exports (SDS2's bills of material) write weights; no text is no mass.
    /// </summary>
    public static global::TALLENEX.Shared.Utility.Mass Parse(string text)
    {
      global::TALLENEX.Shared.Utility.Mass mass = new global::TALLENEX.Shared.Utility.Mass();
      // The invariant culture makes the decimal separator a period on every machine. Example:
      // "2000" stores 2000 × 0.45359237 = 907.18474 kg.
      if (!string.IsNullOrEmpty(text))
        mass.Pounds = double.Parse(text, System.Globalization.CultureInfo.InvariantCulture);
      return mass;
    }

    /// <summary>
    /// Parses in the current culture and throws on null or bad text. A null provider means
    /// kilograms. A UnitsOfMass value matching none of the five branches leaves the mass at zero.
    /// </summary>
    public static global::TALLENEX.Shared.Utility.Mass Parse(
      string text,
      IUnitsProvider unitsProvider)
    {
      global::TALLENEX.Shared.Utility.Mass mass = new global::TALLENEX.Shared.Utility.Mass();
      double num = double.Parse(text);
      if (unitsProvider == null || unitsProvider.UnitsOfMass == UnitsOfMass.Kilograms)
        mass.Kilograms = num;
      else if (unitsProvider.UnitsOfMass == UnitsOfMass.MetricTons)
        mass.MetricTons = num;
      else if (unitsProvider.UnitsOfMass == UnitsOfMass.Pounds)
        mass.Pounds = num;
      else if (unitsProvider.UnitsOfMass == UnitsOfMass.ShortTons)
        mass.ShortTons = num;
      else if (unitsProvider.UnitsOfMass == UnitsOfMass.LongTons)
        mass.LongTons = num;
      return mass;
    }

    /// <summary>
    /// Case-insensitive; text after the first two letters is ignored, so "LBS" means pounds. Null
    /// or empty means "KG"; codes shorter than two letters or with other prefixes throw
    /// FormatException. Example: 0.5 kg with "KG" gives ".500".
    /// </summary>
    public string ToString(string format, IFormatProvider formatProvider)
    {
      if (format == null || format == string.Empty)
        format = "KG";
      if (format.Length < 2)
        throw new FormatException(string.Format("The {0} format string is not supported.", (object) format));
      string format1 = "#.000";
      switch (format.Substring(0, 2).ToUpper())
      {
        case "KG":
          return this.mValueInKilograms.ToString(format1, formatProvider);
        case "MT":
          return this.MetricTons.ToString(format1, formatProvider);
        case "LB":
          return this.Pounds.ToString(format1, formatProvider);
        case "ST":
          return this.ShortTons.ToString(format1, formatProvider);
        case "LT":
          return this.LongTons.ToString(format1, formatProvider);
        default:
          throw new FormatException(string.Format("The {0} format string is not supported.", (object) format));
      }
    }

    /// <summary>
    /// Null or a non-Mass argument throws ArgumentException.
    /// </summary>
    public int CompareTo(object obj)
    {
      if (obj is global::TALLENEX.Shared.Utility.Mass)
        return this.mValueInKilograms.CompareTo(((global::TALLENEX.Shared.Utility.Mass) obj).mValueInKilograms);
      throw new ArgumentException("Object must be of type Length");
    }

    public int CompareTo(global::TALLENEX.Shared.Utility.Mass other)
    {
      return this.mValueInKilograms.CompareTo(other.mValueInKilograms);
    }

    /// <summary>
    /// The IConvertible members convert the raw kilogram value, using the provider only in ToType.
    /// Integer targets round half to even and throw OverflowException out of range.
    /// </summary>
    public TypeCode GetTypeCode()
    {
      return Convert.GetTypeCode(this.mValueInKilograms);
    }

    public bool ToBoolean(IFormatProvider provider)
    {
      return Convert.ToBoolean(this.mValueInKilograms);
    }

    public byte ToByte(IFormatProvider provider)
    {
      return Convert.ToByte(this.mValueInKilograms);
    }

    public char ToChar(IFormatProvider provider)
    {
      return Convert.ToChar(this.mValueInKilograms);
    }

    public DateTime ToDateTime(IFormatProvider provider)
    {
      return Convert.ToDateTime(this.mValueInKilograms);
    }

    public Decimal ToDecimal(IFormatProvider provider)
    {
      return Convert.ToDecimal(this.mValueInKilograms);
    }

    public double ToDouble(IFormatProvider provider)
    {
      return Convert.ToDouble(this.mValueInKilograms);
    }

    public short ToInt16(IFormatProvider provider)
    {
      return Convert.ToInt16(this.mValueInKilograms);
    }

    public int ToInt32(IFormatProvider provider)
    {
      return Convert.ToInt32(this.mValueInKilograms);
    }

    public long ToInt64(IFormatProvider provider)
    {
      return Convert.ToInt64(this.mValueInKilograms);
    }

    public sbyte ToSByte(IFormatProvider provider)
    {
      return Convert.ToSByte(this.mValueInKilograms);
    }

    public float ToSingle(IFormatProvider provider)
    {
      return Convert.ToSingle(this.mValueInKilograms);
    }

    /// <summary>
    /// Uses the default "KG" code: kilograms in the provider's culture.
    /// </summary>
    public string ToString(IFormatProvider provider)
    {
      return this.ToString((string) null, provider);
    }

    public object ToType(Type conversionType, IFormatProvider provider)
    {
      return Convert.ChangeType(this.mValueInKilograms, conversionType, provider);
    }

    public ushort ToUInt16(IFormatProvider provider)
    {
      return Convert.ToUInt16(this.mValueInKilograms);
    }

    public uint ToUInt32(IFormatProvider provider)
    {
      return Convert.ToUInt32(this.mValueInKilograms);
    }

    public ulong ToUInt64(IFormatProvider provider)
    {
      return Convert.ToUInt64(this.mValueInKilograms);
    }
  }
}
