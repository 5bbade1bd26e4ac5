using System;
using System.ComponentModel;

namespace TALLENEX.Shared.Utility {
  /// <summary>
  ///	Describes an amount of space in meters cubed, inches cubed or feet cubed.
  ///	</summary>
  [ TypeConverter( typeof( VolumeConverter ))]
  [ Serializable]
  public struct Volume : IUnit, IFormattable, IConvertible, IComparable, IComparable<Volume> {
    /// <summary>
    /// This is 25.4³ mm³.
    /// </summary>
    public const double InchToMillimetersCubed = 16387.064;
    /// <summary>
    /// This is 304.8³ = 28316846.592 mm³; the trailing digits come from double arithmetic.
    /// </summary>
    public const double FeetToMillimetersCubed = 28316846.592000004;
    /// <summary>
    ///   The floating point format used to format all calls to ToString
    /// </summary>
    public const string FloatingPointFormat = "#0.000";

    /// <summary>
    ///   The stored value in millimeters cubed.
    /// </summary>
    private double mValueInMillimetersCubed;

    /// <summary>
    ///  Gets or sets the volume in millimeters cubed
    /// </summary>
    public double MillimetersCubed {
      get { return mValueInMillimetersCubed; }
      set { mValueInMillimetersCubed = value; }
    }

    /// <summary>
    ///  Gets or sets the volume in meters cubed
    /// </summary>
    public double MetersCubed {
      // One cubic metre is 1000³ = 1e9 mm³.
      get { return mValueInMillimetersCubed/1000000000.0; }
      set { mValueInMillimetersCubed = value*1000000000.0; }
    }

    /// <summary>
    ///  Gets or sets the volume in inches cubed
    /// </summary>
    public double TotalInchesCubed {
      get { return mValueInMillimetersCubed/InchToMillimetersCubed; }
      set { mValueInMillimetersCubed = value*InchToMillimetersCubed; }
    }

    /// <summary>
    ///  Gets or sets the volume in feet cubed
    /// </summary>
    public double TotalFeetCubed {
      get { return mValueInMillimetersCubed/FeetToMillimetersCubed; }
      set { mValueInMillimetersCubed = value*FeetToMillimetersCubed; }
    }

    #region operator overloads
    /// <summary>
    /// The double is always the cubic-millimetre value.
    /// </summary>
    public static implicit operator double( Volume volume ){
      return volume.mValueInMillimetersCubed;
    }

    //implicit operator
    public static implicit operator Volume( double volume ) {
      // The incoming double is taken as cubic millimetres.
      return new Volume() {mValueInMillimetersCubed = volume};
    }
    #endregion operator overloads

    /// <summary>
    /// Converts the value of this instance to all its equivalent string representations
    /// using the specified culture-specific format information.
    /// </summary>
    /// <returns>The string in meters cubed format</returns>
    public override string ToString() {
      return ToString( null, null );
    }

    /// <summary>
    /// Returns a string represention of the object based on units
    /// </summary>
    /// <param name="units">Metric or non-metric</param>
    /// <param name="volumeUnits">What units of volume</param>
    /// <returns>A string that contains the volume in the given units</returns>
    public string ToString ( UnitsOfMeasurement units, UnitsOfVolume volumeUnits ) {
      // In metric, anything but cubic millimetres falls back to cubic metres. Otherwise, anything
      // but cubic inches falls back to cubic feet.
      if( units == UnitsOfMeasurement.Metric ) {
        if( volumeUnits == UnitsOfVolume.MillimetersCubed ) {
          return MillimetersCubed.ToString( FloatingPointFormat );
        } else {
          return MetersCubed.ToString( FloatingPointFormat );
        }
      } else {
        if( volumeUnits == UnitsOfVolume.InchesCubed ) {
          return TotalInchesCubed.ToString( FloatingPointFormat );
        } else {
          return TotalFeetCubed.ToString( FloatingPointFormat );
        }
      }
    }

    /// <summary>
    /// Returns a string represention of the object based on units
    /// </summary>
    /// <param name="unitsProvider">The object holding the measurement system and units of volume</param>
    /// <returns>A string that contains the volume in the given units</returns>
    public string ToString( IUnitsProvider unitsProvider ) {
      // A null provider means cubic metres.
      if( unitsProvider == null ) {
        return ToString( UnitsOfMeasurement.Metric, UnitsOfVolume.MetersCubed);
      } else {
        return ToString( unitsProvider.Units, unitsProvider.UnitsOfVolume );
      }
    }

    /// <summary>
    /// Parses a string into an instance of <see cref="Volume"/>
    /// </summary>
    /// <param name="text">The string representation of the volume</param>
    /// <param name="unitsProvider">An instance of <see cref="IUnitsProvider"/></param>
    /// <returns>An instance of <see cref="Volume"/></returns>
    public static Volume Parse( string text, IUnitsProvider unitsProvider ) {
      Volume newArea = new Volume();

      // This uses the current culture, and null or empty text throws.
      double textValue = double.Parse( text );

      // With a null provider, or metric without cubic millimetres, the value is cubic metres. In
      // imperial, anything but cubic inches is cubic feet.
      if( unitsProvider == null || unitsProvider.Units == UnitsOfMeasurement.Metric ) {
        if( unitsProvider != null && unitsProvider.UnitsOfVolume == UnitsOfVolume.MillimetersCubed ) {
          newArea.MillimetersCubed = textValue;
        } else {
          newArea.MetersCubed = textValue;
        }
      } else {
        if( unitsProvider.UnitsOfVolume == UnitsOfVolume.InchesCubed ) {
          newArea.TotalInchesCubed = textValue;
        } else {
          newArea.TotalFeetCubed = textValue;
        }
      }

      return newArea;
    }

    /// <summary>
    /// Formats the value based on provided options.Read the class description for the formatting options.
    /// </summary>
    /// <param name="format"></param>
    /// <param name="formatProvider"></param>
    /// <returns></returns>
    public string ToString( string format, IFormatProvider formatProvider ) {
      //first letter is the function type
      char chOption = '\0';

      //Defaults to returning meters if format is left blank
      if( (format == null) || (format == String.Empty) ) {
        // "MillimetersCubed" is 16 characters long, so its second letter is never read and the
        // result is cubic metres, not cubic millimetres.
        format = UnitsOfVolume.MillimetersCubed.ToString();
      }

      //if 2 characters then second character is the sub unit 
      if( format.Length == 2 ) {
        // "MM" gives cubic millimetres and "II" gives cubic inches. Any other 'M' or 'I' format
        // gives cubic metres or cubic feet.
        chOption = format.ToUpper()[ 1 ];
      }

      //formatting options for our ToString-s
      const string convertedValueFormat = "#.000";

      // "#.000" drops the leading zero, so 0.25 m³ prints as ".250". Other first letters throw.
      switch( format.ToUpper()[ 0 ] ) {
      case 'I'://Inches
        if( chOption == 'I' ) {
          return TotalInchesCubed.ToString( convertedValueFormat, formatProvider );
        } else {
          return TotalFeetCubed.ToString( convertedValueFormat, formatProvider );
        }
      case 'M': //Millimeters
        if( chOption == 'M' ) {
          return MillimetersCubed.ToString( convertedValueFormat, formatProvider );
        } else {
          return MetersCubed.ToString( convertedValueFormat, formatProvider );
        }
      default:
        throw new FormatException( string.Format( "The {0} format string is not supported.",
                                                  format ) );
      }
    }

    /// <summary>
    /// Null or any non-Volume object throws.
    /// </summary>
    public int CompareTo ( object obj ) {
      if( obj is Volume ) {
        return mValueInMillimetersCubed.CompareTo( ((Volume)obj).mValueInMillimetersCubed );
      } else {
        throw new ArgumentException( "Object must be of type Volume" );
      }
    }

    public int CompareTo ( Volume other ) {
      return mValueInMillimetersCubed.CompareTo( other.mValueInMillimetersCubed );
    }

    /// <summary>
    /// IConvertible members convert the cubic-millimetre value. Integer targets round and throw
    /// OverflowException when out of range.
    /// </summary>
    public TypeCode GetTypeCode () {
      return Convert.GetTypeCode( mValueInMillimetersCubed );
    }

    public bool ToBoolean ( IFormatProvider provider ) {
      return Convert.ToBoolean( mValueInMillimetersCubed );
    }

    public byte ToByte ( IFormatProvider provider ) {
      return Convert.ToByte( mValueInMillimetersCubed );
    }

    public char ToChar ( IFormatProvider provider ) {
      return Convert.ToChar( mValueInMillimetersCubed );
    }

    public DateTime ToDateTime ( IFormatProvider provider ) {
      return Convert.ToDateTime( mValueInMillimetersCubed );
    }

    public decimal ToDecimal ( IFormatProvider provider ) {
      return Convert.ToDecimal( mValueInMillimetersCubed );
    }

    public double ToDouble ( IFormatProvider provider ) {
      return Convert.ToDouble( mValueInMillimetersCubed );
    }

    public short ToInt16 ( IFormatProvider provider ) {
      return Convert.ToInt16( mValueInMillimetersCubed );
    }

    public int ToInt32( IFormatProvider provider ) {
      return Convert.ToInt32(mValueInMillimetersCubed);
    }

    public long ToInt64 ( IFormatProvider provider ) {
      return Convert.ToInt64( mValueInMillimetersCubed );
    }

    public sbyte ToSByte ( IFormatProvider provider ) {
      return Convert.ToSByte( mValueInMillimetersCubed );
    }

    public float ToSingle ( IFormatProvider provider ) {
      return Convert.ToSingle( mValueInMillimetersCubed );
    }

    public string ToString ( IFormatProvider provider ) {
      return ToString( null, provider );
    }

    public object ToType ( Type conversionType, IFormatProvider provider ) {
      return Convert.ChangeType( mValueInMillimetersCubed, conversionType, provider );
    }

    public ushort ToUInt16 ( IFormatProvider provider ) {
      return Convert.ToUInt16( mValueInMillimetersCubed );
    }

    public uint ToUInt32 ( IFormatProvider provider ) {
      return Convert.ToUInt32( mValueInMillimetersCubed );
    }

    public ulong ToUInt64 ( IFormatProvider provider ) {
      return Convert.ToUInt64( mValueInMillimetersCubed );
    }
  }
}
