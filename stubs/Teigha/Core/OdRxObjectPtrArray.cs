// Stands in for ODA Teigha's OdRxObjectPtrArray.
using System.Collections.Generic;

namespace Teigha.Core
{
    /// <summary>
    /// A list of library objects, e.g. the result of an explode.
    /// </summary>
    public sealed class OdRxObjectPtrArray : List<OdRxObject>
    {
    }
}
