/*
 * Builds a check table with an ID and two text columns. CreateTable calls CreateTableString and
 * then adds the columns with CreateTableFields.
 */
namespace CMS.DBCreate.Classes
{
    internal static class tbl_System_Check
    {
        /// <summary>
        /// tbl_System_Check
        /// </summary>
        public static void CreateTable(string TableName)
        {
            ClsFunctions.CreateTableString(TableName);
            CreateTableFields(TableName);
        }

        public static void CreateTableFields(string TableName)
        {
            // ID is the only flagged, NOTNULL column. LastChecked and NextCheck are stored as
            // nvarchar(100) text, not as date types.
            ClsFunctions.CreateTableField(TableName, "ID", "int", true, "NOTNULL");
            ClsFunctions.CreateTableField(TableName, "LastChecked", "nvarchar(100)", false, "NULL");
            ClsFunctions.CreateTableField(TableName, "NextCheck", "nvarchar(100)", false, "NULL");
        }
    }
}
