/*
 * Builds the sub-caste table. CreateTable first calls CreateTableString and then adds five columns
 * that share the caste table's shape: an id, two 50-character text columns, a user id and a
 * modified time.
 */
namespace CMS.DBCreate.Classes
{
    internal static class tbl_SubCaste
    {
        /// <summary>
        /// tbl_SubCaste
        /// </summary>
        public static void CreateTable(string TableName)
        {
            ClsFunctions.CreateTableString(TableName);
            CreateTableFields(TableName);
        }

        public static void CreateTableFields(string TableName)
        {
            // SubCasteID alone is flagged true and marked NOTNULL. Every later column is passed
            // NULL.
            ClsFunctions.CreateTableField(TableName, "SubCasteID", "int", true, "NOTNULL");
            ClsFunctions.CreateTableField(TableName, "SubCaste", "nvarchar(50)", false, "NULL");
            ClsFunctions.CreateTableField(TableName, "Description", "nvarchar(50)", false, "NULL");
            ClsFunctions.CreateTableField(TableName, "User_ID", "int", false, "NULL");
            ClsFunctions.CreateTableField(TableName, "DateModified", "datetime", false, "NULL");
        }
    }
}
