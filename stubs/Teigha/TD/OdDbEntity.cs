// Stands in for ODA Teigha's OdDbEntity, the base of what a drawing draws.
using Teigha.Core;

namespace Teigha.TD
{
    /// <summary>
    /// An entity of a drawing, on a layer.
    /// </summary>
    public abstract class OdDbEntity : OdDbObject
    {
        internal string mLayer = "0";

        /// <summary>
        /// Gets the name of the entity's layer.
        /// </summary>
        public string layer()
        {
            return mLayer;
        }

        /// <summary>
        /// Gets whether the entity holds fields; the stand-in reads none.
        /// </summary>
        public bool hasFields()
        {
            return false;
        }

        /// <summary>
        /// Gets the id of the entity's field dictionary, which names no object when there are no fields.
        /// </summary>
        public OdDbObjectId getFieldDictionary()
        {
            return new OdDbObjectId(null);
        }

        /// <summary>
        /// Gets the transformation of a compound object (one made of others); an entity that is none answers eNotApplicable.
        /// </summary>
        public OdResult getCompoundObjectTransform(OdGeMatrix3d transform)
        {
            return OdResult.eNotApplicable;
        }
    }
}
