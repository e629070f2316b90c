/*
 * Builds a four-column migration table that carries a TCID. CreateTable calls CreateTableString
 * and then CreateTableFields.
 */
namespace CMS.DBCreate.Classes
{
    internal static class tbl_TCMigration
    {
        public static void CreateTable(string TableName)
        {
            ClsFunctions.CreateTableString(TableName);
            CreateTableFields(TableName);
        }

        public static void CreateTableFields(string TableName)
        {
            // Type names here are passed in upper case, as written. MigrationID is the only
            // flagged column, and TCID is also NOTNULL.
            ClsFunctions.CreateTableField(TableName, "MigrationID", "INT", true, "NOTNULL");
            ClsFunctions.CreateTableField(TableName, "TCID", "INT", false, "NOTNULL");
            ClsFunctions.CreateTableField(TableName, "UserID", "INT", false, "NULL");
            ClsFunctions.CreateTableField(TableName, "DateModified", "DATETIME", false, "NULL");
        }
    }

}
