/*
 * Holds an area as one double in square millimetres and converts on each get or set, so every unit
 * property reads and writes the same field. Text goes out in one of two ways. The unit-provider
 * overloads use three fixed decimals. The IFormattable codes are also used by the parameterless
 * and IConvertible ToString. Parse reads a plain number in the provider's units. Ordering uses the
 * stored value, and the IConvertible members pass it straight to Convert.
 */
using System;

namespace TALLENEX.Shared.Utility
{
  [Serializable]
  [System.ComponentModel.TypeConverter(typeof(TALLENEX.Shared.Utility.AreaConverter))]
  public struct Area : global::TALLENEX.Shared.Utility.IUnit, IFormattable, IConvertible, IComparable, IComparable<Area>
  {
    /// <summary>
    /// Square of the 25.4 mm inch: 25.4 × 25.4 = 645.16 mm² per square inch; the inch properties
    /// below multiply and divide by this same value written out in full.
    /// </summary>
    public const double InchToMillimetersSquared = 645.16;
    /// <summary>
    /// Square of the 304.8 mm foot: 304.8 × 304.8 = 92903.04 mm² per square foot.
    /// </summary>
    public const double FeetToMillimetersSquared = 92903.04000000001;
    /// <summary>
    /// Keeps a leading zero, so 0.25 gives "0.250"; the IFormattable path uses "#.000" instead,
    /// which gives ".250".
    /// </summary>
    public const string FloatingPointFormat = "#0.000";
    /// <summary>
    /// Every unit property and conversion reads or writes square millimetres here, so a default
    /// Area is zero.
    /// </summary>
    private double mValueInMillimetersSquared;

    public double MillimetersSquared
    {
      get
      {
        return this.mValueInMillimetersSquared;
      }
      set
      {
        this.mValueInMillimetersSquared = value;
      }
    }

    /// <summary>
    /// A square metre is 1000 × 1000 mm², so setting 2.5 stores 2,500,000.
    /// </summary>
    public double MetersSquared
    {
      get
      {
        return this.mValueInMillimetersSquared / 1000000.0;
      }
      set
      {
        this.mValueInMillimetersSquared = value * 1000000.0;
      }
    }

    public double TotalInchesSquared
    {
      get
      {
        return this.mValueInMillimetersSquared / 645.15999999999997;
      }
      set
      {
        this.mValueInMillimetersSquared = value * 645.15999999999997;
      }
    }

    public double TotalFeetSquared
    {
      get
      {
        return this.mValueInMillimetersSquared / 92903.040000000008;
      }
      set
      {
        this.mValueInMillimetersSquared = value * 92903.040000000008;
      }
    }

    /// <summary>
    /// Both implicit conversions are in square millimetres, so assigning 1.0 gives 1 mm², not 1 m².
    /// </summary>
    public static implicit operator double(global::TALLENEX.Shared.Utility.Area area)
    {
      return area.mValueInMillimetersSquared;
    }

    public static implicit operator global::TALLENEX.Shared.Utility.Area(double area)
    {
      global::TALLENEX.Shared.Utility.Area area1 = new global::TALLENEX.Shared.Utility.Area();
      area1.mValueInMillimetersSquared = area;
      return area1;
    }

    public override string ToString()
    {
      return this.ToString((string) null, (IFormatProvider) null);
    }

    /// <summary>
    /// Metric shows square millimetres only when asked for them and square metres otherwise; any
    /// other system shows square inches when asked and square feet otherwise. Example: 1,500,000
    /// mm² in metric metres gives "1.500".
    /// </summary>
    public string ToString(UnitsOfMeasurement units, UnitsOfArea areaUnits)
    {
      if (units == UnitsOfMeasurement.Metric)
      {
        if (areaUnits == UnitsOfArea.MillimetersSquared)
          return this.MillimetersSquared.ToString("#0.000");
        return this.MetersSquared.ToString("#0.000");
      }
      if (areaUnits == UnitsOfArea.InchesSquared)
        return this.TotalInchesSquared.ToString("#0.000");
      return this.TotalFeetSquared.ToString("#0.000");
    }

    /// <summary>
    /// A null provider falls back to square metres.
    /// </summary>
    public string ToString(IUnitsProvider unitsProvider)
    {
      if (unitsProvider == null)
        return this.ToString(UnitsOfMeasurement.Metric, UnitsOfArea.MetersSquared);
      return this.ToString(unitsProvider.Units, unitsProvider.UnitsOfArea);
    }

    /// <summary>
    /// double.Parse uses the current culture and throws on null or bad text; a null provider means
    /// square metres. Example: "2" with imperial inches stores 2 × 645.16 = 1290.32 mm².
    /// </summary>
    public static global::TALLENEX.Shared.Utility.Area Parse(
      string text,
      IUnitsProvider unitsProvider)
    {
      global::TALLENEX.Shared.Utility.Area area = new global::TALLENEX.Shared.Utility.Area();
      double num = double.Parse(text);
      if (unitsProvider == null || unitsProvider.Units == UnitsOfMeasurement.Metric)
      {
        if (unitsProvider != null && unitsProvider.UnitsOfArea == UnitsOfArea.MillimetersSquared)
          area.MillimetersSquared = num;
        else
          area.MetersSquared = num;
      }
      else if (unitsProvider.UnitsOfArea == UnitsOfArea.InchesSquared)
        area.TotalInchesSquared = num;
      else
        area.TotalFeetSquared = num;
      return area;
    }

    /// <summary>
    /// Only a two-character code uses its second letter. "M" gives square metres, "MM" square
    /// millimetres, "II" square inches, and any other 'I' code, such as "I" or "IF", square feet.
    /// Null or empty means "M"; other first letters throw FormatException.
    /// </summary>
    public string ToString(string format, IFormatProvider formatProvider)
    {
      char c = char.MinValue;
      if (format == null || format == string.Empty)
        format = 'M'.ToString();
      if (format.Length == 2)
        c = format.ToUpper()[1];
      string format1 = "#.000";
      switch (format.ToUpper()[0])
      {
        case 'I':
          if (c == 'I')
            return this.TotalInchesSquared.ToString(format1, formatProvider);
          // An 'I' code other than "II" leaves the switch and reaches the square-feet return
          // below.
          break;
        case 'M':
          if (c == 'M')
            return this.MillimetersSquared.ToString(format1, formatProvider);
          return this.MetersSquared.ToString(format1, formatProvider);
        default:
          throw new FormatException(string.Format("The {0} format string is not supported.", (object) format));
      }
      return this.TotalFeetSquared.ToString(format1, formatProvider);
    }

    /// <summary>
    /// Null or any non-Area argument throws ArgumentException.
    /// </summary>
    public int CompareTo(object obj)
    {
      if (obj is global::TALLENEX.Shared.Utility.Area)
        return this.mValueInMillimetersSquared.CompareTo(((global::TALLENEX.Shared.Utility.Area) obj).mValueInMillimetersSquared);
      throw new ArgumentException("Object must be of type Area");
    }

    public int CompareTo(global::TALLENEX.Shared.Utility.Area other)
    {
      return this.mValueInMillimetersSquared.CompareTo(other.mValueInMillimetersSquared);
    }

    /// <summary>
    /// The IConvertible members convert the raw square-millimetre value. They use the provider only
    /// in ToType. Integer targets round half to even and throw OverflowException out of range.
    /// </summary>
    public TypeCode GetTypeCode()
    {
      return Convert.GetTypeCode(this.mValueInMillimetersSquared);
    }

    public bool ToBoolean(IFormatProvider provider)
    {
      return Convert.ToBoolean(this.mValueInMillimetersSquared);
    }

    public byte ToByte(IFormatProvider provider)
    {
      return Convert.ToByte(this.mValueInMillimetersSquared);
    }

    public char ToChar(IFormatProvider provider)
    {
      return Convert.ToChar(this.mValueInMillimetersSquared);
    }

    public DateTime ToDateTime(IFormatProvider provider)
    {
      return Convert.ToDateTime(this.mValueInMillimetersSquared);
    }

    public Decimal ToDecimal(IFormatProvider provider)
    {
      return Convert.ToDecimal(this.mValueInMillimetersSquared);
    }

    public double ToDouble(IFormatProvider provider)
    {
      return Convert.ToDouble(this.mValueInMillimetersSquared);
    }

    public short ToInt16(IFormatProvider provider)
    {
      return Convert.ToInt16(this.mValueInMillimetersSquared);
    }

    public int ToInt32(IFormatProvider provider)
    {
      return Convert.ToInt32(this.mValueInMillimetersSquared);
    }

    public long ToInt64(IFormatProvider provider)
    {
      return Convert.ToInt64(this.mValueInMillimetersSquared);
    }

    public sbyte ToSByte(IFormatProvider provider)
    {
      return Convert.ToSByte(this.mValueInMillimetersSquared);
    }

    public float ToSingle(IFormatProvider provider)
    {
      return Convert.ToSingle(this.mValueInMillimetersSquared);
    }

    /// <summary>
    /// Uses the default "M" code: square metres in the provider's culture.
    /// </summary>
    public string ToString(IFormatProvider provider)
    {
      return this.ToString((string) null, provider);
    }

    public object ToType(Type conversionType, IFormatProvider provider)
    {
      return Convert.ChangeType(this.mValueInMillimetersSquared, conversionType, provider);
    }

    public ushort ToUInt16(IFormatProvider provider)
    {
      return Convert.ToUInt16(this.mValueInMillimetersSquared);
    }

    public uint ToUInt32(IFormatProvider provider)
    {
      return Convert.ToUInt32(this.mValueInMillimetersSquared);
    }

    public ulong ToUInt64(IFormatProvider provider)
    {
      return Convert.ToUInt64(this.mValueInMillimetersSquared);
    }
  }
}
