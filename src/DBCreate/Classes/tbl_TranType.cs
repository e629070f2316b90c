/*
 * Builds the transaction-type table. CreateTable calls CreateTableString and then adds five
 * columns.
 */
namespace CMS.DBCreate.Classes
{
    internal static class tbl_TranType
    {
       
        public static void CreateTable(string TableName)
        {
            ClsFunctions.CreateTableString(TableName);
            CreateTableFields(TableName);
        }

        public static void CreateTableFields(string TableName)
        {
            // TranTypeID is the only flagged column. Every column in this table, including
            // TranIni, is passed NOTNULL.
            ClsFunctions.CreateTableField(TableName, "TranTypeID", "int", true, "NOTNULL");
            ClsFunctions.CreateTableField(TableName, "TranType", "nvarchar(50)", false, "NOTNULL");
            ClsFunctions.CreateTableField(TableName, "User_ID", "int", false, "NOTNULL");
            ClsFunctions.CreateTableField(TableName, "DateModified", "datetime", false, "NOTNULL");
            ClsFunctions.CreateTableField(TableName, "TranIni", "nvarchar(50)", false, "NOTNULL");
        }
    }
}
