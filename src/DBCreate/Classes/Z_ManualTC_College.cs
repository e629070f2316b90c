/*
 * Builds a four-column college table through ClsFunctions. CreateTable names the table with
 * CreateTableString first and then adds the columns with CreateTableFields.
 */
namespace CMS.DBCreate.Classes
{
    internal static class Z_ManualTC_College
    {
        public static void CreateTable(string TableName)
        {
            ClsFunctions.CreateTableString(TableName);
            CreateTableFields(TableName);
        }

        public static void CreateTableFields(string TableName)
        {
            // ID is the only column with the flag set to true and the NOTNULL marker. The three
            // name and address columns each take up to 100 characters.
            ClsFunctions.CreateTableField(TableName, "ID", "int", true, "NOTNULL");
            ClsFunctions.CreateTableField(TableName, "SANSTHANAME", "nvarchar(100)", false, "NULL");
            ClsFunctions.CreateTableField(TableName, "COLLEGENAME", "nvarchar(100)", false, "NULL");
            ClsFunctions.CreateTableField(TableName, "ADDRESS", "nvarchar(100)", false, "NULL");
        }

    }
}
