namespace CMS.DBCreate.Classes
{
    /// <summary>
    /// Static holder for the bills received from accounts (Bill Entry): date, account, bill
    /// number, amount and remarks.
    /// </summary>
    static class tbl_Acc_Bill
    {
        public static void CreateTable(string TableName)
        {
            ClsFunctions.CreateTableString(TableName);
            CreateTableFields(TableName);
        }

        public static void CreateTableFields(string TableName)
        {
            ClsFunctions.CreateTableField(TableName, "ID", "INT", true, "NOTNULL");
            ClsFunctions.CreateTableField(TableName, "BillDate", "date", false, "NULL");
            // AccountID refers to tbl_Acc_Account, as in tbl_Acc_Voucher.
            ClsFunctions.CreateTableField(TableName, "AccountID", "int", false, "NOTNULL");
            ClsFunctions.CreateTableField(TableName, "BillNo", "nvarchar(50)", false, "NULL");
            ClsFunctions.CreateTableField(TableName, "Amount", "decimal(18, 2)", false, "NULL");
            ClsFunctions.CreateTableField(TableName, "Remarks", "nvarchar(150)", false, "NULL");
            ClsFunctions.CreateTableField(TableName, "User_ID", "INT", false, "NULL");
            ClsFunctions.CreateTableField(TableName, "DateModified", "DATETIME", false, "NULL");
        }
    }
}
