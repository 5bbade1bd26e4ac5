// Stands in for ODA Teigha's OdGeDoubleArray.
using System.Collections.Generic;

namespace Teigha.Core
{
    /// <summary>
    /// A list of numbers.
    /// </summary>
    public sealed class OdGeDoubleArray : List<double>
    {
    }
}
