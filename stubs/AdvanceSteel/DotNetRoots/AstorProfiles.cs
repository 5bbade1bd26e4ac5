// Stands in for Advance Steel's profile database. The stand-in has no section tables: its master table is empty.
using System.Data;

namespace Autodesk.AdvanceSteel.DotNetRoots.DatabaseAccess
{
    /// <summary>
    /// The section tables.
    /// </summary>
    public sealed class AstorProfiles
    {
        private readonly DataTable mMaster = new DataTable("Profiles");

        private AstorProfiles()
        {
            mMaster.Columns.Add("TableName");
            mMaster.Columns.Add("SubTypeName");
        }

        /// <summary>Gets the profile database.</summary>
        public static AstorProfiles Instance { get; } = new AstorProfiles();

        /// <summary>
        /// Gets the master table: a row per section table, with its TableName and SubTypeName.
        /// </summary>
        public DataTable getProfileMasterTable()
        {
            return mMaster;
        }

        /// <summary>
        /// Gets the row of a section in a table, or null: the stand-in has no tables.
        /// </summary>
        public DataRow getSectionRowByKey(string table, string name)
        {
            return null;
        }
    }
}
