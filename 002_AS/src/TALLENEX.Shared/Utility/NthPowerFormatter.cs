/*
 * Used as the provider for string.Format so NthPower arguments get NthPower's own I/M format
 * codes; other values fall back to their usual text.
 */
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
      if( arg is NthPower ) {
        return ((NthPower)arg).ToString( fmt, null );
      }
      if( arg is IFormattable ) {
        return ((IFormattable)arg).ToString( fmt, System.Globalization.CultureInfo.CurrentCulture );
      }
      return arg != null ? arg.ToString() : String.Empty;
    }
  }
}
