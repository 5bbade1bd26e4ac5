using System;

namespace TALLENEX.Shared.Utility
{
  public class LengthFormatter : IFormatProvider, ICustomFormatter
  {
    public object GetFormat(Type formatType)
    {
      if (formatType == typeof (ICustomFormatter))
        return (object) this;
      return (object) null;
    }

    public string Format(string fmt, object arg, IFormatProvider formatProvider)
    {
      if (!(arg is IConvertible) || ((IConvertible) arg).GetTypeCode() < TypeCode.SByte || ((IConvertible) arg).GetTypeCode() > TypeCode.Decimal)
        return arg is IFormattable ? ((IFormattable) arg).ToString(fmt, formatProvider) : (arg != null ? arg.ToString() : string.Empty);
      return ((global::TALLENEX.Shared.Utility.Length) Convert.ToDouble(arg)).ToString(fmt, formatProvider);
    }
  }
}
