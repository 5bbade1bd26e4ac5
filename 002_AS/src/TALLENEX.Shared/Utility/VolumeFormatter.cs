using System;

namespace TALLENEX.Shared.Utility {
  /// <summary>
  /// Summary description for VolumeFormatter.
  /// </summary>
  public class VolumeFormatter : IFormatProvider, ICustomFormatter{
    public VolumeFormatter() {
    }

    public object GetFormat( Type formatType ) {
      if( formatType == typeof( ICustomFormatter ) ) {
        return this;
      }
      return null;
    }

    public string Format( string fmt, object arg, IFormatProvider formatProvider ) {
      if( !(arg is IConvertible) || ((IConvertible)arg).GetTypeCode() < TypeCode.SByte || ((IConvertible)arg).GetTypeCode() > TypeCode.Decimal ) {
        return arg is IFormattable ? ((IFormattable)arg).ToString( fmt, formatProvider ) : (arg != null ? arg.ToString() : String.Empty);
      }
      return ((Volume)Convert.ToDouble( arg )).ToString( fmt, formatProvider );
    }
  }
}
