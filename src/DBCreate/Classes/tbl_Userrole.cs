/*
 * Builds a two-column user role table. CreateTableString runs with the name first, and then
 * CreateTableFields adds the columns.
 */
namespace CMS.DBCreate.Classes
{
    class tbl_Userrole
    {
        public static void CreateTable(string TableName)
        {
            ClsFunctions.CreateTableString(TableName);
            CreateTableFields(TableName);
        }

        public static void CreateTableFields(string TableName)
        {
            // UserroleId is flagged true, and both columns are passed NOTNULL.
            ClsFunctions.CreateTableField(TableName, "UserroleId", "INT", true, "NOTNULL");
            ClsFunctions.CreateTableField(TableName, "UserRole", "nvarchar(50)", false, "NOTNULL");
        }
    }
}
