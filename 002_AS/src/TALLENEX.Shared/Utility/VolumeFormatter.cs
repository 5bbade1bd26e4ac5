/*
 * Acts as its own custom formatter and passes each format request on to UnitHelper.Format, tagged
 * with the Volume type.
 */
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
      // Other requested format types get null, so callers fall back to their default formatting.
      return null;
    }

    public string Format( string fmt, object arg, IFormatProvider formatProvider ) {
      return UnitHelper.Format( fmt, arg, formatProvider, typeof( Volume ) );
    }
  }
}
