/*
 * Builds a four-column religion table. CreateTableString runs first with the name, and then
 * CreateTableFields adds the columns. The class is not marked static, but both of its members are.
 */
namespace CMS.DBCreate.Classes
{
    class Z_ManualTC_Religion
    {
        public static void CreateTable(string TableName)
        {
            ClsFunctions.CreateTableString(TableName);
            CreateTableFields(TableName);
        }

        public static void CreateTableFields(string TableName)
        {
            ClsFunctions.CreateTableField(TableName, "ReligionID", "int", true, "NOTNULL");
            // The religion text is capped at 20 characters, shorter than the 50 used by most name
            // columns in these tables.
            ClsFunctions.CreateTableField(TableName, "Religion", "nvarchar(20)", false, "NULL");
            ClsFunctions.CreateTableField(TableName, "User_ID", "int", false, "NULL");
            ClsFunctions.CreateTableField(TableName, "DateModified", "datetime", false, "NULL");
        }
    }
}
