/*
 * Builds the caste lookup table from five column specs handed to ClsFunctions. CreateTable first
 * calls CreateTableString with the given name and then adds the columns in order through
 * CreateTableFields.
 */
namespace CMS.DBCreate.Classes
{
    internal static class Z_ManualTC_Caste
    {
        public static void CreateTable(string TableName)
        {
            ClsFunctions.CreateTableString(TableName);
            CreateTableFields(TableName);
        }

        public static void CreateTableFields(string TableName)
        {
            // Casteid is the only column passed true for the flag argument and the only one passed
            // NOTNULL. The other four follow in this order.
            ClsFunctions.CreateTableField(TableName, "Casteid", "int", true, "NOTNULL");
            ClsFunctions.CreateTableField(TableName, "CasteCode", "nvarchar(50)", false, "NULL");
            ClsFunctions.CreateTableField(TableName, "Description", "nvarchar(50)", false, "NULL");
            ClsFunctions.CreateTableField(TableName, "User_ID", "int", false, "NULL");
            ClsFunctions.CreateTableField(TableName, "DateModified", "datetime", false, "NULL");
        }

    }
}
