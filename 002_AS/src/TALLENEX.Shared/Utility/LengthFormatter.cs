/*
 * Lets composite formatting render numeric arguments as Length values through UnitHelper, while
 * other arguments are formatted as themselves.
 */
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
      // A numeric argument such as 2.5 becomes a double, is cast to Length, and is then formatted
      // with fmt.
      return UnitHelper.Format(fmt, arg, formatProvider, typeof (global::TALLENEX.Shared.Utility.Length));
    }
  }
}
