/*
 * Builds a timeline table with ten columns that records entries with date, time, user, transaction
 * type, action, voucher number, description, amount and system name. CreateTable calls
 * CreateTableString and then CreateTableFields.
 */
namespace CMS.DBCreate.Classes
{
    internal static class tbl_TimeLime
    {
        /// <summary>
        /// tbl_TimeLime
        /// </summary>
        public static void CreateTable(string TableName)
        {
            ClsFunctions.CreateTableString(TableName);
            CreateTableFields(TableName);
        }

        public static void CreateTableFields(string TableName)
        {
            // TimeLineID is a bigint, the only bigint id in these tables. It is flagged true and
            // is the only NOTNULL column.
            ClsFunctions.CreateTableField(TableName, "TimeLineID", "bigint", true, "NOTNULL");
            // The entry moment is split into a date column and a time(7) column, which keeps seven
            // fractional-second digits.
            ClsFunctions.CreateTableField(TableName, "EntryDate", "date", false, "NULL");
            ClsFunctions.CreateTableField(TableName, "EntryTime", "time(7)", false, "NULL");
            ClsFunctions.CreateTableField(TableName, "User_ID", "int", false, "NULL");
            ClsFunctions.CreateTableField(TableName, "TransactionType", "nvarchar(50)", false, "NULL");
            ClsFunctions.CreateTableField(TableName, "ActionTaken", "nvarchar(50)", false, "NULL");
            ClsFunctions.CreateTableField(TableName, "VchNo", "int", false, "NULL");
            ClsFunctions.CreateTableField(TableName, "Description", "nvarchar(50)", false, "NULL");
            // TotalAmount is an int, so amounts are whole numbers here, unlike the decimal amounts
            // in the transaction tables.
            ClsFunctions.CreateTableField(TableName, "TotalAmount", "int", false, "NULL");
            ClsFunctions.CreateTableField(TableName, "SystemName ", "nvarchar(50)", false, "NULL");
        }
    }
}
