/*
 * Builds a transaction log table that stores old and new data for a transactionID. CreateTable
 * calls CreateTableString before adding seven columns.
 */
namespace CMS.DBCreate.Classes
{
    internal static class tbl_TransactionLog
    {
        public static void CreateTable(string TableName)
        {
            ClsFunctions.CreateTableString(TableName);
            CreateTableFields(TableName);
        }

        public static void CreateTableFields(string TableName)
        {
            // ID is the only flagged, NOTNULL column.
            ClsFunctions.CreateTableField(TableName, "ID", "INT", true, "NOTNULL");
            ClsFunctions.CreateTableField(TableName, "UserID", "INT", false, "NULL");
            ClsFunctions.CreateTableField(TableName, "DateModified", "DATETIME", false, "NULL");
            ClsFunctions.CreateTableField(TableName, "transactionID", "INT", false, "NULL");
            // OldData, NewData and Remarks all use nvarchar(max), so the text size is not limited
            // by a declared length.
            ClsFunctions.CreateTableField(TableName, "OldData", "nvarchar(max)", false, "NULL");
            ClsFunctions.CreateTableField(TableName, "NewData", "nvarchar(max)", false, "NULL");
            ClsFunctions.CreateTableField(TableName, "Remarks", "nvarchar(max)", false, "NULL");
        }
    }
}
