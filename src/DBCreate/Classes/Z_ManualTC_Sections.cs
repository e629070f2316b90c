/*
 * Builds a sections table. CreateTable hands the name to CreateTableString and then adds four
 * columns through CreateTableFields.
 */
namespace CMS.DBCreate.Classes
{
    internal static class Z_ManualTC_Sections
    {
        public static void CreateTable(string TableName)
        {
            ClsFunctions.CreateTableString(TableName);
            CreateTableFields(TableName);
        }

        public static void CreateTableFields(string TableName)
        {
            // SectionID, the first column, is the only one flagged true and passed NOTNULL.
            // Sections holds up to 50 characters.
            ClsFunctions.CreateTableField(TableName, "SectionID", "int", true, "NOTNULL");
            ClsFunctions.CreateTableField(TableName, "Sections", "nvarchar(50)", false, "NULL");
            ClsFunctions.CreateTableField(TableName, "User_ID", "int", false, "NULL");
            ClsFunctions.CreateTableField(TableName, "DateModified", "datetime", false, "NULL");
        }
    }
}
