using System;

namespace TALLENEX.Shared.Utility {
  /// <summary>
  /// Summary description for NthPowerFormatter.
  /// </summary>
  public class NthPowerFormatter : IFormatProvider, ICustomFormatter{
    public NthPowerFormatter() {
    }

    public object GetFormat( Type formatType ) {
      if( formatType == typeof( ICustomFormatter ) ) {
        return this;
      }
      return null;
    }

    public string Format( string fmt, object arg, IFormatProvider formatProvider ) {
      return ((NthPower)arg).ToString( fmt, null );
    }
  }
}
