/*
 * Builds a three-column alert table. CreateTableString receives the name first, and then
 * CreateTableFields adds the columns.
 */
namespace CMS.DBCreate.Classes
{
    internal static class tbl_System_Alert
    {
        public static void CreateTable(string TableName)
        {
            ClsFunctions.CreateTableString(TableName);
            CreateTableFields(TableName);
        }

        public static void CreateTableFields(string TableName)
        {
            // Here ID is passed false and NULL, unlike the ID columns in most of these tables.
            // Both message columns use nvarchar(max).
            ClsFunctions.CreateTableField(TableName, "ID", "int", false, "NULL");
            ClsFunctions.CreateTableField(TableName, "AlertMessage1", "nvarchar(max)", false, "NULL");
            ClsFunctions.CreateTableField(TableName, "AlertMessage2", "nvarchar(max)", false, "NULL");

        }
    }
}
