// Stands in for ODA Teigha's EdgeArray: the edges of a hatch loop.
using System.Collections.Generic;
using Teigha.Core;

namespace Teigha.TD
{
    /// <summary>
    /// A list of 2D curves.
    /// </summary>
    public sealed class EdgeArray : List<OdGeCurve2d>
    {
    }
}
