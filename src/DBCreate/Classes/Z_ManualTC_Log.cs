/*
 * Builds a log table whose rows carry a Z_ManualTC_StudentData_ID and a TCTYPEID. CreateTable
 * calls CreateTableString before adding the five columns.
 */
namespace CMS.DBCreate.Classes
{
    internal static class Z_ManualTC_Log
    {
        public static void CreateTable(string TableName)
        {
            ClsFunctions.CreateTableString(TableName);
            CreateTableFields(TableName);
        }

        public static void CreateTableFields(string TableName)
        {
            // ID is the only flagged, NOTNULL column. The two link columns that follow are plain
            // int columns passed NULL.
            ClsFunctions.CreateTableField(TableName, "ID", "int", true, "NOTNULL");
            ClsFunctions.CreateTableField(TableName, "Z_ManualTC_StudentData_ID", "int", false, "NULL");
            ClsFunctions.CreateTableField(TableName, "TCTYPEID", "int", false, "NULL");
            ClsFunctions.CreateTableField(TableName, "UserID", "int", false, "NULL");
            ClsFunctions.CreateTableField(TableName, "DateModified", "datetime", false, "NULL");
        }

    }
}
