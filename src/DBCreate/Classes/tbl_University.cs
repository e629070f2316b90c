/*
 * Builds a four-column university table. CreateTable calls CreateTableString and then adds the
 * columns with CreateTableFields.
 */
namespace CMS.DBCreate.Classes
{
    internal static class tbl_University
    {
        public static void CreateTable(string TableName)
        {
            ClsFunctions.CreateTableString(TableName);
            CreateTableFields(TableName);
        }

        public static void CreateTableFields(string TableName)
        {
            // ID is the only flagged column. All four columns, including UniversityName, are
            // passed NOTNULL.
            ClsFunctions.CreateTableField(TableName, "ID", "int", true, "NOTNULL");
            ClsFunctions.CreateTableField(TableName, "UniversityName", "nvarchar(50)", false, "NOTNULL");
            ClsFunctions.CreateTableField(TableName, "User_ID", "int", false, "NOTNULL");
            ClsFunctions.CreateTableField(TableName, "DateModified", "datetime", false, "NOTNULL");
        }
    }
}
