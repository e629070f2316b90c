/*
 * Builds a generic fifteen-column report table with columns named F1 to F15. CreateTable calls
 * CreateTableString for the name and then adds the columns in numeric order through
 * CreateTableFields.
 */
namespace CMS.DBCreate.Classes
{
    internal static class tbl_Temp_Report
    {
        public static void CreateTable(string TableName)
        {
            ClsFunctions.CreateTableString(TableName);
            CreateTableFields(TableName);
        }

        public static void CreateTableFields(string TableName)
        {
            // None of the fifteen columns is flagged true and none is marked NOTNULL. So the table
            // has no column like the id columns of the other tables here.
            ClsFunctions.CreateTableField(TableName, "F1", "nvarchar(50)", false, "NULL");
            ClsFunctions.CreateTableField(TableName, "F2", "nvarchar(50)", false, "NULL");
            ClsFunctions.CreateTableField(TableName, "F3", "nvarchar(50)", false, "NULL");
            ClsFunctions.CreateTableField(TableName, "F4", "nvarchar(50)", false, "NULL");
            // F5, F6 and F7 are the only int columns. Every other F column is nvarchar(50).
            ClsFunctions.CreateTableField(TableName, "F5", "int", false, "NULL");
            ClsFunctions.CreateTableField(TableName, "F6", "int", false, "NULL");
            ClsFunctions.CreateTableField(TableName, "F7", "int", false, "NULL");
            // From F8 through F15 the text columns continue with the same 50-character limit.
            ClsFunctions.CreateTableField(TableName, "F8", "nvarchar(50)", false, "NULL");
            ClsFunctions.CreateTableField(TableName, "F9", "nvarchar(50)", false, "NULL");
            ClsFunctions.CreateTableField(TableName, "F10", "nvarchar(50)", false, "NULL");
            ClsFunctions.CreateTableField(TableName, "F11", "nvarchar(50)", false, "NULL");
            ClsFunctions.CreateTableField(TableName, "F12", "nvarchar(50)", false, "NULL");
            ClsFunctions.CreateTableField(TableName, "F13", "nvarchar(50)", false, "NULL");
            ClsFunctions.CreateTableField(TableName, "F14", "nvarchar(50)", false, "NULL");
            ClsFunctions.CreateTableField(TableName, "F15", "nvarchar(50)", false, "NULL");
        }

    }
}
