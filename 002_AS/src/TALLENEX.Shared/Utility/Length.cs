/*
 * Stores a length as millimetres plus a display flag, and derives feet and inches on demand. It
 * reads and writes imperial text as feet, inches and a fraction of an inch. Output runs down the
 * GetFeetAndInches chain: one overload splits the magnitude, the next rounds the remainder to a
 * fraction and carries, and the string overload reduces and lays it out. Parsing matches two
 * regular expressions in turn and rebuilds millimetres through FromFeetAndInches, while plain
 * numbers are read as millimetres. Equality, hashing and ordering use only the millimetre value.
 */
using System;
using System.Text.RegularExpressions;

namespace TALLENEX.Shared.Utility
{
  /// <summary>
  /// A length (or distance) that automatically handles the conversion between different units while also knowing how to compare lengths.
  /// </summary>
  [Serializable]
  [System.ComponentModel.TypeConverter(typeof (TALLENEX.Shared.Utility.LengthConverter))]
  public struct Length : global::TALLENEX.Shared.Utility.IUnit, IFormattable, IConvertible, IComparable, IComparable<Length>
  {
    /// <summary>
    /// Tried first. Inches here must be followed by a space, so in 12/16" the digits form the
    /// fraction 12/16 rather than 1 inch and 2/16. The fraction may sit in square brackets, as the
    /// bracketed output writes it. Every part is optional, so empty text matches as zero.
    /// </summary>
    private static readonly Regex mFeetAndInchesRegularExpression = new Regex("^(?<sign>-)?(?:(?<feet>\\d+)')? *(?:(?<inches>\\d+ )? *\\[?(?:(?<numer>\\d+)/(?<denom>\\d+))?\\]?\")?$");
    /// <summary>
    /// Fallback that lets whole inches touch the inch mark, as in 5' 3", which the first expression
    /// rejects for lack of a space.
    /// </summary>
    private static readonly Regex mFeetAndInchesRegularExpressionSecondChance = new Regex("^(?<sign>-)?(?:(?<feet>\\d+)')? *(?:(?<inches>\\d+)? *\\[?(?:(?<numer>\\d+)/(?<denom>\\d+))?\\]?\")?$");
    public const double InchToMillimeters = 25.4;
    public const double FeetToMillimeters = 304.8;
    public const double YardToMillimeters = 914.4;
    public static readonly Length Zero = new Length();
    /// <summary>
    /// Sixteenths of an inch. FeetAndInches, ToString and the feet-and-inches parser use this as
    /// the literal 16 when no denominator is given.
    /// </summary>
    public const int DefaultImperialPrecision = 16;
    public const string FloatingPointFormat = "#0.000";
    private double mValueInMillimeters;
    /// <summary>
    /// Only GetFeetAndInches reads this; equality, hashing, comparison and the double conversions
    /// ignore it.
    /// </summary>
    private bool mRoundInchesDown;

    /// <summary>
    /// Some usages want to measure in whole inches, not fractions.
    /// </summary>
    public bool RoundInchesDown
    {
      get
      {
        return this.mRoundInchesDown;
      }
      set
      {
        this.mRoundInchesDown = value;
      }
    }

    /// <summary>
    /// Gets or sets the value in millimeters.
    /// </summary>
    public double Millimeters
    {
      get
      {
        return this.mValueInMillimeters;
      }
      set
      {
        this.mValueInMillimeters = value;
      }
    }

    /// <summary>
    /// Gets or sets the value in inches.
    /// </summary>
    public double TotalInches
    {
      get
      {
        return this.mValueInMillimeters / 25.4;
      }
      set
      {
        this.Millimeters = value * 25.4;
      }
    }

    /// <summary>
    /// Gets or sets the value in feet.
    /// </summary>
    public double TotalFeet
    {
      get
      {
        return this.mValueInMillimeters / 304.8;
      }
      set
      {
        this.Millimeters = value * 304.8;
      }
    }

    /// <summary>
    /// Gets or sets (and formats) the feet and inches.
    /// </summary>
    public string FeetAndInches
    {
      get
      {
        return this.GetFeetAndInches(16);
      }
      set
      {
        // Replaces the whole struct, so RoundInchesDown reverts to false; unmatched text throws
        // FormatException.
        this = ParseFeetAndInches(value);
      }
    }

    /// <summary>
    /// Gets the number of inches that is not part of the number of feet.
    /// </summary>
    public double Inches
    {
      get
      {
        // Rounding the fractional feet to nine places before scaling strips floating-point noise.
        // The result is a magnitude; the sign comes from Negative. Example: 1612.9 mm is 5.291666…
        // ft, giving 0.291666667 × 12 ≈ 3.5 in.
        return Math.Round(Math.Abs(this.TotalFeet) - this.Feet, 9) * 12.0;
      }
    }

    /// <summary>
    /// Gets the number of feet.
    /// </summary>
    public double Feet
    {
      get
      {
        return Math.Floor(Math.Abs(this.TotalFeet));
      }
    }

    public bool Negative
    {
      get
      {
        return this.mValueInMillimeters < 0.0;
      }
    }

    /// <summary>
    /// Splits the absolute value into whole feet, whole inches and a fraction of an inch in
    /// remainder. Example: 1612.9 mm gives feet 5, inches 3, remainder 0.5.
    /// </summary>
    public void GetFeetAndInches(out bool negative, out int feet, out int inches, out double remainder)
    {
      double num = this.TotalFeet;
      negative = num < 0.0;
      num = Math.Abs(num);
      feet = (int) Math.Floor(num);
      double d1 = (num - feet) * 12.0;
      // The remainder becomes 1 above half an inch and 0 otherwise, so the fraction overload
      // carries it to the next inch: 3.6 in shows as 4", 3.4 in as 3".
      if (this.mRoundInchesDown)
      {
        inches = (int) d1;
        remainder = d1 - inches;
        if (remainder > 0.5)
          remainder = 1.0;
        else
          remainder = 0.0;
      }
      else
      {
        inches = (int) Math.Floor(d1);
        remainder = d1 - inches;
      }
    }

    /// <summary>
    /// Rounds remainder × denominator with Math.Round's default, which sends exact halves to the
    /// even neighbour. A full fraction then carries into inches, and twelve inches into a foot.
    /// Example with 16: 11.99 in gives 0.99 × 16 = 15.84, which rounds to 16, so inches hit 12 and
    /// roll into one more foot. A zero denominator leaves the numerator 0 and carries nothing.
    /// </summary>
    public void GetFeetAndInches(
      out bool negative,
      out int feet,
      out int inches,
      out int numerator,
      int denominator)
    {
      double remainder;
      this.GetFeetAndInches(out negative, out feet, out inches, out remainder);
      numerator = (int) Math.Round((double) denominator * remainder);
      if (numerator != denominator || denominator == 0)
        return;
      ++inches;
      numerator = 0;
      if (inches != 12)
        return;
      ++feet;
      inches = 0;
    }

    public string GetFeetAndInches(int precision)
    {
      return this.GetFeetAndInches(precision, false);
    }

    /// <summary>
    /// Writes an optional "-", then feet with an apostrophe when non-zero, then inches and any
    /// fraction. Example with 16: 1612.9 mm gives 5' 3 1/2", or 5' 3 [1/2]" with brackets.
    /// </summary>
    public string GetFeetAndInches(int precision, bool fractionBrackets)
    {
      bool negative;
      int feet;
      int inches;
      int numerator;
      this.GetFeetAndInches(out negative, out feet, out inches, out numerator, precision);
      string str1 = string.Empty;
      string str2 = string.Empty;
      if (negative)
        str1 = "-";
      if (numerator != 0)
      {
        int num = precision;
        // Reduces only when precision is a power of two, halving both while the numerator is even:
        // 8/16 → 4/8 → 2/4 → 1/2. With precision 10, 5/10 stays.
        if ((precision & precision - 1) == 0)
        {
          while (numerator % 2 == 0)
          {
            numerator /= 2;
            num /= 2;
          }
        }
        // The leading space is dropped when brackets are on or feet and inches are both zero;
        // bracketed layouts put the space before the bracket instead.
        str2 = fractionBrackets || feet == 0 && inches == 0 ? string.Format("{0}/{1}", (object) numerator, (object) num) : string.Format(" {0}/{1}", (object) numerator, (object) num);
      }
      // A lone fraction prints as 1/2". With no fraction either, control falls to the next branch
      // and prints 0".
      if (feet == 0 && inches == 0)
      {
        if (fractionBrackets && str2 != string.Empty)
          return string.Format("{0}[{1}]\"", (object) str1, (object) str2);
        if (str2 != string.Empty)
          return string.Format("{0}{1}\"", (object) str1, (object) str2);
      }
      if (feet == 0)
      {
        if (fractionBrackets && str2 != string.Empty)
          return string.Format("{0}{1} [{2}]\"", (object) str1, (object) inches, (object) str2);
        return string.Format("{0}{1}{2}\"", (object) str1, (object) inches, (object) str2);
      }
      if (fractionBrackets && str2 != string.Empty)
        return string.Format("{0}{1}' {2} [{3}]\"", (object) str1, (object) feet, (object) inches, (object) str2);
      return string.Format("{0}{1}' {2}{3}\"", (object) str1, (object) feet, (object) inches, (object) str2);
    }

    private static global::TALLENEX.Shared.Utility.Length ParseFeetAndInches(string feetAndInches)
    {
      global::TALLENEX.Shared.Utility.Length result;
      if (Length.TryParseFeetAndInches(feetAndInches, out result))
        return result;
      throw new FormatException(string.Format("Unrecognised format for feet and inches: {0}", (object) feetAndInches));
    }

    /// <summary>
    /// Example: 5' 3 1/2" is 5 × 304.8 + 3 × 25.4 + 0.5 × 25.4 = 1524 + 76.2 + 12.7 = 1612.9 mm. A
    /// zero denominator drops the fraction.
    /// </summary>
    public static global::TALLENEX.Shared.Utility.Length FromFeetAndInches(
      bool negative,
      int feet,
      int inches,
      int numerator,
      int denominator)
    {
      global::TALLENEX.Shared.Utility.Length length = (global::TALLENEX.Shared.Utility.Length) ((double) feet * 304.8);
      global::TALLENEX.Shared.Utility.Length millimeters = (global::TALLENEX.Shared.Utility.Length) ((double) length + (double) inches * 25.4);
      if (denominator != 0)
        millimeters = (global::TALLENEX.Shared.Utility.Length) ((double) millimeters + (double) numerator / (double) denominator * 25.4);
      if (negative)
        millimeters = (global::TALLENEX.Shared.Utility.Length) (-(double) millimeters);
      return millimeters;
    }

    /// <summary>
    /// Null and "0" give zero; missing groups count as 0 and a missing denominator as 16. Plain
    /// numbers such as "12" match neither expression and return false. Very long digit groups make
    /// int.Parse throw OverflowException instead.
    /// </summary>
    private static bool TryParseFeetAndInches(
      string feetAndInches,
      out global::TALLENEX.Shared.Utility.Length result)
    {
      if (feetAndInches == "0" || feetAndInches == null)
      {
        result = new global::TALLENEX.Shared.Utility.Length();
        return true;
      }
      Match match = Length.mFeetAndInchesRegularExpression.Match(feetAndInches);
      if (!match.Success && !(match = Length.mFeetAndInchesRegularExpressionSecondChance.Match(feetAndInches)).Success)
      {
        result = new global::TALLENEX.Shared.Utility.Length();
        return false;
      }
      string str1 = match.Groups["sign"].Value;
      string str2 = match.Groups["feet"].Value;
      string str3 = match.Groups["inches"].Value;
      string str4 = match.Groups["numer"].Value;
      string str5 = match.Groups["denom"].Value;
      bool negative = false;
      int feet = 0;
      int inches = 0;
      int numerator = 0;
      int denominator = 16;
      if (str2 != string.Empty)
        feet = int.Parse(str2);
      if (str3 != string.Empty)
        inches = int.Parse(str3);
      if (str4 != string.Empty)
        numerator = int.Parse(str4);
      if (str5 != string.Empty)
        denominator = int.Parse(str5);
      if (str1 == "-")
        negative = true;
      result = Length.FromFeetAndInches(negative, feet, inches, numerator, denominator);
      return true;
    }

    public static implicit operator double(global::TALLENEX.Shared.Utility.Length length)
    {
      return length.mValueInMillimeters;
    }

    public static implicit operator global::TALLENEX.Shared.Utility.Length(double length)
    {
      global::TALLENEX.Shared.Utility.Length length1 = new global::TALLENEX.Shared.Utility.Length();
      length1.Millimeters = length;
      return length1;
    }

    public override string ToString()
    {
      return this.ToString((string) null, (IFormatProvider) null);
    }

    /// <summary>
    /// Metric writes millimetres with three decimals; any other system writes feet and inches at
    /// the given denominator.
    /// </summary>
    public string ToString(UnitsOfMeasurement units, int imperialPrecision)
    {
      if (units == UnitsOfMeasurement.Metric)
        return this.mValueInMillimeters.ToString("#0.000");
      return this.GetFeetAndInches(imperialPrecision);
    }

    public string ToString(IUnitsProvider unitsProvider)
    {
      if (unitsProvider == null)
        return this.ToString(UnitsOfMeasurement.Metric, 16);
      return this.ToString(unitsProvider.Units, unitsProvider.ImperialPrecision);
    }

    /// <summary>
    /// Convert to a string using the given format for metric units, or the provider's imperial settings otherwise.
    /// </summary>
    public string ToString(IUnitsProvider unitsProvider, string formatter, IFormatProvider formatProvider)
    {
      // A null provider counts as metric, so the format string applies.
      if (unitsProvider == null || unitsProvider.Units == UnitsOfMeasurement.Metric)
        return this.ToString(formatter, formatProvider);
      return this.ToString(unitsProvider);
    }

    /// <summary>
    /// Feet-and-inches text wins, then a plain number in millimetres in the current culture: "1'"
    /// gives 304.8 mm, "12" gives 12 mm. Null, empty text and "0" give zero from the first step.
    /// </summary>
    public static global::TALLENEX.Shared.Utility.Length Parse(string text)
    {
      global::TALLENEX.Shared.Utility.Length result;
      if (Length.TryParseFeetAndInches(text, out result))
        return result;
      double d;
      if (double.TryParse(text, out d))
        return d;
      throw new FormatException("Unrecognised length format: " + text);
    }

    /// <summary>
    /// Metric reads millimetres with double.Parse in the current culture; otherwise the text must
    /// be feet and inches. Both paths throw on bad text.
    /// </summary>
    public static global::TALLENEX.Shared.Utility.Length Parse(
      string text,
      IUnitsProvider unitsProvider)
    {
      if (unitsProvider == null || unitsProvider.Units == UnitsOfMeasurement.Metric)
        return double.Parse(text);
      return Length.ParseFeetAndInches(text);
    }

    public static bool TryParse(
      string text,
      IUnitsProvider unitsProvider,
      out global::TALLENEX.Shared.Utility.Length result)
    {
      if (unitsProvider == null || unitsProvider.Units == UnitsOfMeasurement.Metric)
      {
        double d;
        if (double.TryParse(text, out d))
        {
          result = d;
          return true;
        }
        result = new global::TALLENEX.Shared.Utility.Length();
        return false;
      }
      return Length.TryParseFeetAndInches(text, out result);
    }

    public static bool TryParse(
      string text,
      IUnitsProvider unitsProvider,
      IFormatProvider formatProvider,
      out global::TALLENEX.Shared.Utility.Length result)
    {
      // NumberStyles.Any accepts signs, thousands separators, currency symbols and exponents in
      // the given provider's culture.
      if (unitsProvider == null || unitsProvider.Units == UnitsOfMeasurement.Metric)
      {
        double d;
        if (double.TryParse(text, System.Globalization.NumberStyles.Any, formatProvider, out d))
        {
          result = d;
          return true;
        }
        result = new global::TALLENEX.Shared.Utility.Length();
        return false;
      }
      return Length.TryParseFeetAndInches(text, out result);
    }

    public static bool TryParse(
      string text,
      UnitsOfMeasurement units,
      out global::TALLENEX.Shared.Utility.Length result)
    {
      if (units == UnitsOfMeasurement.Metric)
      {
        double d;
        if (double.TryParse(text, out d))
        {
          result = d;
          return true;
        }
        result = new global::TALLENEX.Shared.Utility.Length();
        return false;
      }
      return Length.TryParseFeetAndInches(text, out result);
    }

    public override int GetHashCode()
    {
      return this.mValueInMillimeters.GetHashCode();
    }

    /// <summary>
    /// Equality ignores RoundInchesDown, matching GetHashCode, which hashes the same millimetre
    /// value.
    /// </summary>
    public override bool Equals(object obj)
    {
      if (obj is global::TALLENEX.Shared.Utility.Length)
      {
        global::TALLENEX.Shared.Utility.Length length = (global::TALLENEX.Shared.Utility.Length) obj;
        return this.mValueInMillimeters == length.Millimeters;
      }
      return base.Equals(obj);
    }

    /// <summary>
    /// An 'I' code takes an optional integer denominator after the letter: "I" gives sixteenths and
    /// "I8" eighths. A non-numeric tail makes int.Parse throw, and imperial output ignores
    /// formatProvider. An 'M' code passes its tail as a numeric format for millimetres, so "M"
    /// prints plain double text and "MF2" uses F2.
    /// </summary>
    public string ToString(string format, IFormatProvider formatProvider)
    {
      if (format == null || format == string.Empty)
        format = 'M'.ToString();
      char upper = format.ToUpper()[0];
      switch (upper)
      {
        case 'I':
          string s = format.Substring(1);
          int result = 16;
          if (s != string.Empty)
            result = int.Parse(s);
          return this.GetFeetAndInches(result);
        case 'M':
          string format1 = format.Substring(1);
          return this.mValueInMillimeters.ToString(format1, formatProvider);
        default:
          throw new FormatException(string.Format("The {0} format string is not supported.", (object) format));
      }
    }

    public int CompareTo(object obj)
    {
      if (obj is global::TALLENEX.Shared.Utility.Length)
        return this.mValueInMillimeters.CompareTo(((global::TALLENEX.Shared.Utility.Length) obj).mValueInMillimeters);
      throw new ArgumentException("Object must be of type Length");
    }

    public int CompareTo(global::TALLENEX.Shared.Utility.Length other)
    {
      return this.mValueInMillimeters.CompareTo(other.mValueInMillimeters);
    }

    /// <summary>
    /// The IConvertible members convert the raw millimetre value, using the provider only in
    /// ToType. Integer targets round half to even and throw OverflowException out of range.
    /// </summary>
    public TypeCode GetTypeCode()
    {
      return Convert.GetTypeCode(this.mValueInMillimeters);
    }

    public bool ToBoolean(IFormatProvider provider)
    {
      return Convert.ToBoolean(this.mValueInMillimeters);
    }

    public byte ToByte(IFormatProvider provider)
    {
      return Convert.ToByte(this.mValueInMillimeters);
    }

    public char ToChar(IFormatProvider provider)
    {
      return Convert.ToChar(this.mValueInMillimeters);
    }

    public DateTime ToDateTime(IFormatProvider provider)
    {
      return Convert.ToDateTime(this.mValueInMillimeters);
    }

    public Decimal ToDecimal(IFormatProvider provider)
    {
      return Convert.ToDecimal(this.mValueInMillimeters);
    }

    public double ToDouble(IFormatProvider provider)
    {
      return Convert.ToDouble(this.mValueInMillimeters);
    }

    public short ToInt16(IFormatProvider provider)
    {
      return Convert.ToInt16(this.mValueInMillimeters);
    }

    public int ToInt32(IFormatProvider provider)
    {
      return Convert.ToInt32(this.mValueInMillimeters);
    }

    public long ToInt64(IFormatProvider provider)
    {
      return Convert.ToInt64(this.mValueInMillimeters);
    }

    public sbyte ToSByte(IFormatProvider provider)
    {
      return Convert.ToSByte(this.mValueInMillimeters);
    }

    public float ToSingle(IFormatProvider provider)
    {
      return Convert.ToSingle(this.mValueInMillimeters);
    }

    public string ToString(IFormatProvider provider)
    {
      return this.ToString((string) null, provider);
    }

    public object ToType(Type conversionType, IFormatProvider provider)
    {
      return Convert.ChangeType(this.mValueInMillimeters, conversionType, provider);
    }

    public ushort ToUInt16(IFormatProvider provider)
    {
      return Convert.ToUInt16(this.mValueInMillimeters);
    }

    public uint ToUInt32(IFormatProvider provider)
    {
      return Convert.ToUInt32(this.mValueInMillimeters);
    }

    public ulong ToUInt64(IFormatProvider provider)
    {
      return Convert.ToUInt64(this.mValueInMillimeters);
    }
  }
}
