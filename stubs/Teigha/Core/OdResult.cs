// Stands in for ODA Teigha's OdResult: the values the importer and the stand-in use.
namespace Teigha.Core
{
    /// <summary>
    /// The result of a library call.
    /// </summary>
    public enum OdResult
    {
        /// <summary>Done.</summary>
        eOk,
        /// <summary>An argument is out of range.</summary>
        eInvalidInput,
        /// <summary>The call does not apply to this object.</summary>
        eNotApplicable,
        /// <summary>The object has no extents.</summary>
        eInvalidExtents
    }
}
