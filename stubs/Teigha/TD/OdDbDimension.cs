// Stands in for ODA Teigha's OdDbDimension (DXF DIMENSION): its lines and text are the anonymous block it names.
namespace Teigha.TD
{
    /// <summary>
    /// A dimension.
    /// </summary>
    public sealed class OdDbDimension : OdDbEntity
    {
        private readonly OdDbBlockTableRecord mBlock;

        internal OdDbDimension(OdDbBlockTableRecord block)
        {
            mBlock = block;
        }

        /// <summary>
        /// Gets the id of the block that draws the dimension.
        /// </summary>
        public OdDbObjectId dimBlockId()
        {
            return new OdDbObjectId(mBlock);
        }
    }
}
