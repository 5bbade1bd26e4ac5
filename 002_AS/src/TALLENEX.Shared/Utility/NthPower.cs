using System;
using System.ComponentModel;

namespace TALLENEX.Shared.Utility {
  /// <summary>
  ///	Describes a power of 1 to 20. Can be converted to and from meters (to the nth power)
  /// Inches squared, cubed, etc
  ///	</summary>
  [ TypeConverter( typeof( NthPowerConverter ))]
  [ Serializable]
  public struct NthPower : IUnit, IFormattable, IConvertible, IComparable, IComparable<NthPower> {
    public const double InchToMillimeters = 25.4;
    public const double FeetToMillimeters = 304.8;
    public const double MeterToMillimeters = 1000.0;

    /// <summary>
    ///   The floating point format used to format all calls to ToString
    /// </summary>
    public const string FloatingPointFormat = "g6";

    /// <summary>
    ///   The stored value in millimeters. This is not always to the power 1, but the raw value of nth power.
    /// </summary>
    private double mValueInMillimetersToPowerN;

    /// <summary>
    ///   The power that we are raised to.  Powers are 1 to 20.
    /// </summary>
    private int mPower;

    /// <summary>
    ///   The conversion factor to meters we are that this is raised to the nth power
    /// </summary>
    private double mMeterToMillimeterConversionFactor;

    /// <summary>
    ///   The conversion factor to millimeters we are that this is raised to the nth power
    /// </summary>
    private double mInchToMillimeterConversionFactor;

    /// <summary>
    ///   The conversion factor to feet to millimeters we are that this is raised to the nth power
    /// </summary>
    private double mFeetToMillimeterConversionFactor;

    #region Constructors
    /// <summary>
    ///   Initializes a new instance of <see cref="NthPower"/>
    /// </summary>
    /// <param name="power">The power this can be raised to.  Cannot be less than one or more than 20.</param>
    public NthPower( int power ):
      this() {
      // mPower must be set before CreateConversionFactors, which reads it to build the factors.
      mPower = power;
      if( power < 1 || power > 20 ) {
        throw new NthPowerException( "Power value must a minimum of 1 and a maximum of 20." );
      }
      CreateConversionFactors();
    }

    /// <summary>
    ///   Initializes a new instance of <see cref="NthPower"/> with a known value and power.
    /// </summary>
    /// <param name="power">The power this can be raised to.  Cannot be less than one or more than 20.</param>
    /// <param name="rawValue">The value already millimeters to the nth power.</param>
    public NthPower( int power, double rawValue ):
      this( power ) {
      mPower = power;
      // The raw value is taken as already being millimetres to the nth power; it is not scaled.
      mValueInMillimetersToPowerN = rawValue;
      CreateConversionFactors();
    }
    #endregion Constructors
 
    /// <summary>
    ///  Gets or sets the value in millimeters to the nth power
    /// </summary>
    public double Millimeters {
      get { return mValueInMillimetersToPowerN; }
      set { mValueInMillimetersToPowerN = value; }
    }

    /// <summary>
    ///  Gets or sets the value in meters to the nth power. zero &lt; n &lt; 21 
    /// </summary>
    public double Meters {
      // The factor is 1000^n. With power 2, 2.5 m² is stored as 2,500,000 mm².
      get { return mValueInMillimetersToPowerN/mMeterToMillimeterConversionFactor; }
      set { mValueInMillimetersToPowerN = value*mMeterToMillimeterConversionFactor; }
    }

    /// <summary>
    ///  Gets or sets the value in inches to the nth power
    /// </summary>
    public double TotalInches {
      // The factor is 25.4^n. With power 3 it is 16387.064, the same as
      // Volume.InchToMillimetersCubed.
      get { return mValueInMillimetersToPowerN/mInchToMillimeterConversionFactor; }
      set { mValueInMillimetersToPowerN = value*mInchToMillimeterConversionFactor; }
    }

    /// <summary>
    ///  Gets or sets the value in feet to the nth power
    /// </summary>
    public double TotalFeet {
      // The factor is 304.8^n, so with power 2 one square foot is 92903.04 mm².
      get { return mValueInMillimetersToPowerN/mFeetToMillimeterConversionFactor; }
      set { mValueInMillimetersToPowerN = value*mFeetToMillimeterConversionFactor; }
    }

    /// <summary>
    ///  Gets the power that this is raised to.  Powers are 1 to 20.
    /// </summary>
    public int Power {
      get {
        return mPower;
      }
      // The stored raw value is kept as it is, so changing the power reinterprets the same
      // millimetre figure in the new power. No range check runs here.
      set {
        mPower = value;
        CreateConversionFactors();
      }
    }

    /// <summary>
    /// This yields the power, not the magnitude, unlike Mass and Volume, whose conversion yields
    /// the stored value.
    /// </summary>
    public static implicit operator int( NthPower nthPower ){
      return nthPower.mPower;
    }

    /// <summary>
    /// This goes through the Power setter, not the constructor, so the value is 0 and the power is
    /// not range-checked.
    /// </summary>
    public static implicit operator NthPower( int power ) {
      return new NthPower() { Power = power };
    }

    /// <summary>
    ///  Converts the value of this instance to all its equivalent string representations
    ///  using the specified culture-specific format information.	
    /// </summary>
    /// <returns>The string in meters to the nth power format</returns>
    public override string ToString() {
      // An empty format resolves to metres to the nth power.
      return ToString( null, null );
    }

    /// <summary>
    /// Returns a string represention of the object based on units
    /// </summary>
    /// <param name="units">Metric or non-metric</param>
    /// <param name="nthPowerUnits">Feet or Inches</param>
    /// <returns>A string that contains the value in the given units</returns>
    public string ToString ( UnitsOfMeasurement units, UnitsOfNthPower nthPowerUnits ) {
      // In metric, anything but millimetres falls back to metres. Otherwise, anything but inches
      // falls back to feet.
      if( units == UnitsOfMeasurement.Metric ) {
        if( nthPowerUnits == UnitsOfNthPower.MillimetersToPowerN ) {
          return Millimeters.ToString( FloatingPointFormat );
        } else {
          return Meters.ToString( FloatingPointFormat );
        }
      } else {
        if( nthPowerUnits == UnitsOfNthPower.InchesToPowerN ) {
          return TotalInches.ToString( FloatingPointFormat );
        } else {
          return TotalFeet.ToString( FloatingPointFormat );
        }
      }
    }

    /// <summary>
    /// Returns a string represention of the object based on units
    /// </summary>
    /// <param name="unitsProvider">The object holding the measurement system and units of area</param>
    /// <returns>A string that contains the value in the given units</returns>
    public string ToString( IUnitsProvider unitsProvider ) {
      // A null provider means metric metres to the nth power.
      if( unitsProvider == null ) {
        return ToString( UnitsOfMeasurement.Metric, UnitsOfNthPower.MetersToPowerN );
      } else {
        return ToString( unitsProvider.Units, unitsProvider.UnitsOfNthPower );
      }
    }

    /// <summary>
    /// Parses a string into an instance of <see cref="NthPower"/>
    /// </summary>
    /// <param name="text">The string representation of the area</param>
    /// <param name="unitsProvider">An instance of <see cref="IUnitsProvider"/></param>
    /// <param name="power">The power of the parsed value</param>
    /// <returns>An instance of <see cref="NthPower"/></returns>
    public static NthPower Parse( string text, IUnitsProvider unitsProvider, int power = 1 ) {
      // The constructor throws NthPowerException for a power outside 1 to 20 before the text is
      // parsed. The number uses the current culture.
      NthPower newArea = new NthPower( power );

      double textValue = double.Parse( text );

      // With a null provider, or metric without millimetres, the value is metres. In imperial,
      // anything but inches is feet.
      if( unitsProvider == null || unitsProvider.Units == UnitsOfMeasurement.Metric ) {
        if( unitsProvider != null && unitsProvider.UnitsOfNthPower == UnitsOfNthPower.MillimetersToPowerN ) {
          newArea.Millimeters = textValue;
        } else {
          newArea.Meters = textValue;
        }
      } else {
        if( unitsProvider.UnitsOfNthPower == UnitsOfNthPower.InchesToPowerN ) {
          newArea.TotalInches = textValue;
        } else {
          newArea.TotalFeet = textValue;
        }
      }

      return newArea;
    }
 
    /// <summary>
    ///   Create the local conversion factors based on the power
    /// </summary>
    private void CreateConversionFactors() {
      // Factors are reset to 1 before the loop. Otherwise each Power set would multiply onto the
      // previous factors.
      mMeterToMillimeterConversionFactor = 1.0;
      mFeetToMillimeterConversionFactor = 1.0;
      mInchToMillimeterConversionFactor = 1.0;
      // With power 3 this gives 1e9, 28316846.592 and 16387.064. A default instance never runs
      // this, so its factors stay 0 until Power is set.
      for( int i = 0; i < mPower; ++i ) {
        mMeterToMillimeterConversionFactor *= MeterToMillimeters;
        mFeetToMillimeterConversionFactor *= FeetToMillimeters;
        mInchToMillimeterConversionFactor *= InchToMillimeters;
      }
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
        // "MetersToPowerN" is longer than two characters, so only its leading 'M' counts and the
        // result is metres.
        format = UnitsOfNthPower.MetersToPowerN.ToString();
      }

      //if 2 characters then second character is the sub unit 
      if( format.Length == 2 ) {
        // The sub-unit is read only from exactly two-character formats. "MM" gives millimetres,
        // but "MMM" gives metres.
        chOption = format.ToUpper()[ 1 ];
      }

      //formatting options for our ToString-s
      const string convertedValueFormat = "#.000";

      // 'I' gives inches only with "II"; any other 'I' format gives feet. "#.000" drops the
      // leading zero, and other first letters throw.
      switch( format.ToUpper()[ 0 ] ) {
      case 'I'://Inches
        if( chOption == 'I' ) {
          return TotalInches.ToString( convertedValueFormat, formatProvider );
        } else {
          return TotalFeet.ToString( convertedValueFormat, formatProvider );
        }
      case 'M': //Millimeters
        if( chOption == 'M' ) {
          return Millimeters.ToString( convertedValueFormat, formatProvider );
        } else {
          return Meters.ToString( convertedValueFormat, formatProvider );
        }
      default:
        throw new FormatException( string.Format( "The {0} format string is not supported.",
                                                  format ) );
      }
    }

    /// <summary>
    /// Only raw millimetre values are compared; the power is ignored.
    /// </summary>
    public int CompareTo ( object obj ) {
      if( obj is NthPower ) {
        return mValueInMillimetersToPowerN.CompareTo( ((NthPower)obj).mValueInMillimetersToPowerN );
      } else {
        throw new ArgumentException( "Object must be of type Area" );
      }
    }

    public int CompareTo ( NthPower other ) {
      return mValueInMillimetersToPowerN.CompareTo( other.Millimeters );
    }

    /// <summary>
    /// IConvertible members convert the raw millimetres-to-the-nth value. Integer targets round and
    /// can throw OverflowException.
    /// </summary>
    public TypeCode GetTypeCode () {
      return Convert.GetTypeCode( mValueInMillimetersToPowerN );
    }

    public bool ToBoolean ( IFormatProvider provider ) {
      return Convert.ToBoolean( mValueInMillimetersToPowerN );
    }

    public byte ToByte ( IFormatProvider provider ) {
      return Convert.ToByte( mValueInMillimetersToPowerN );
    }

    public char ToChar ( IFormatProvider provider ) {
      return Convert.ToChar( mValueInMillimetersToPowerN );
    }

    public DateTime ToDateTime ( IFormatProvider provider ) {
      return Convert.ToDateTime( mValueInMillimetersToPowerN );
    }

    public decimal ToDecimal ( IFormatProvider provider ) {
      return Convert.ToDecimal( mValueInMillimetersToPowerN );
    }

    public double ToDouble ( IFormatProvider provider ) {
      return Convert.ToDouble( mValueInMillimetersToPowerN );
    }

    public short ToInt16 ( IFormatProvider provider ) {
      return Convert.ToInt16( mValueInMillimetersToPowerN );
    }

    public int ToInt32( IFormatProvider provider ) {
      return Convert.ToInt32(mValueInMillimetersToPowerN);
    }

    public long ToInt64 ( IFormatProvider provider ) {
      return Convert.ToInt64( mValueInMillimetersToPowerN );
    }

    public sbyte ToSByte ( IFormatProvider provider ) {
      return Convert.ToSByte( mValueInMillimetersToPowerN );
    }

    public float ToSingle ( IFormatProvider provider ) {
      return Convert.ToSingle( mValueInMillimetersToPowerN );
    }

    public string ToString ( IFormatProvider provider ) {
      return ToString( null, provider );
    }

    public object ToType ( Type conversionType, IFormatProvider provider ) {
      return Convert.ChangeType( mValueInMillimetersToPowerN, conversionType, provider );
    }

    public ushort ToUInt16 ( IFormatProvider provider ) {
      return Convert.ToUInt16( mValueInMillimetersToPowerN );
    }

    public uint ToUInt32 ( IFormatProvider provider ) {
      return Convert.ToUInt32( mValueInMillimetersToPowerN );
    }

    public ulong ToUInt64 ( IFormatProvider provider ) {
      return Convert.ToUInt64( mValueInMillimetersToPowerN );
    }
  }
}
