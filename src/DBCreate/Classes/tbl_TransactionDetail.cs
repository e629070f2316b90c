/*
 * Builds the ten-column transaction detail table, where each row links a TransactionID to a fee
 * head and amount. CreateTable calls CreateTableString first and then CreateTableFields.
 */
namespace CMS.DBCreate.Classes
{
    internal static class tbl_TransactionDetail
    {
        public static void CreateTable(string TableName)
        {
            ClsFunctions.CreateTableString(TableName);
            CreateTableFields(TableName);
        }

        public static void CreateTableFields(string TableName)
        {
            // No column here is flagged true. The first six columns, up to DateModified, are
            // passed NOTNULL, and the last four are NULL.
            ClsFunctions.CreateTableField(TableName, "TransactionID", "int", false, "NOTNULL");
            ClsFunctions.CreateTableField(TableName, "FeesHeadMasterID", "INT", false, "NOTNULL");
            ClsFunctions.CreateTableField(TableName, "FeesHeadTypeID", "int", false, "NOTNULL");
            // decimal(18,2) keeps two digits after the point and up to 16 before it, so a value
            // like 1500.75 fits.
            ClsFunctions.CreateTableField(TableName, "FeesHeadAmount", "decimal(18,2)", false, "NOTNULL");
            ClsFunctions.CreateTableField(TableName, "User_ID", "int", false, "NOTNULL");
            ClsFunctions.CreateTableField(TableName, "DateModified", "datetime", false, "NOTNULL");
            ClsFunctions.CreateTableField(TableName, "Status", "int", false, "NULL");
            // EX13, EX12 and EX11 are added in descending order as plain int columns.
            ClsFunctions.CreateTableField(TableName, "EX13", "int", false, "NULL");
            ClsFunctions.CreateTableField(TableName, "EX12", "int", false, "NULL");
            ClsFunctions.CreateTableField(TableName, "EX11", "int", false, "NULL");
        }
    }
}
