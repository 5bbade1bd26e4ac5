// Stands in for ODA Teigha's OdDbDatabase: a drawing's block table records, among them model space and paper space.
using System;
using System.Collections.Generic;

namespace Teigha.TD
{
    /// <summary>
    /// A drawing.
    /// </summary>
    public sealed class OdDbDatabase
    {
        internal const string ModelSpaceName = "*Model_Space";
        internal const string PaperSpaceName = "*Paper_Space";

        internal readonly Dictionary<string, OdDbBlockTableRecord> mBlocks = new Dictionary<string, OdDbBlockTableRecord>(StringComparer.OrdinalIgnoreCase);

        /// <summary>
        /// Gets the id of the model space block.
        /// </summary>
        public OdDbObjectId getModelSpaceId()
        {
            return new OdDbObjectId(Block(ModelSpaceName));
        }

        /// <summary>
        /// Gets the id of the (first) paper space block.
        /// </summary>
        public OdDbObjectId getPaperSpaceId()
        {
            return new OdDbObjectId(Block(PaperSpaceName));
        }

        /// <summary>
        /// Gets the block table record of a name, made empty the first time the name is asked for.
        /// </summary>
        internal OdDbBlockTableRecord Block(string name)
        {
            OdDbBlockTableRecord block;
            if (!mBlocks.TryGetValue(name, out block))
            {
                block = new OdDbBlockTableRecord(name);
                mBlocks.Add(name, block);
            }

            return block;
        }
    }
}
