/*
 * Builds a two-column system table with no flagged column. CreateTable runs CreateTableString
 * first and then adds the columns.
 */
namespace CMS.DBCreate.Classes
{
    internal static class tbl_System
    {
        public static void CreateTable(string TableName)
        {
            ClsFunctions.CreateTableString(TableName);
            CreateTableFields(TableName);
        }

        public static void CreateTableFields(string TableName)
        {
            // Both columns are text, are passed false for the flag, and are marked NOTNULL.
            ClsFunctions.CreateTableField(TableName, "systemID", "nvarchar(100)", false, "NOTNULL");
            ClsFunctions.CreateTableField(TableName, "systemType", "nvarchar(50)", false, "NOTNULL");

        }
    }
}
