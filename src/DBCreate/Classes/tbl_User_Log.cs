/*
 * Builds a user log table of login and logout times. CreateTable calls CreateTableString and then
 * adds four columns.
 */
namespace CMS.DBCreate.Classes
{
    internal static class tbl_User_Log
    {
        public static void CreateTable(string TableName)
        {
            ClsFunctions.CreateTableString(TableName);
            CreateTableFields(TableName);
        }

        public static void CreateTableFields(string TableName)
        {
            // ID is flagged true. Both ID and UserId are NOTNULL, while the two datetime columns
            // are NULL.
            ClsFunctions.CreateTableField(TableName, "ID", "int", true, "NOTNULL");
            ClsFunctions.CreateTableField(TableName, "UserId", "int", false, "NOTNULL");
            ClsFunctions.CreateTableField(TableName, "LoginTime", "datetime", false, "NULL");
            ClsFunctions.CreateTableField(TableName, "LogoutTime", "datetime", false, "NULL");
        }
    }
}
