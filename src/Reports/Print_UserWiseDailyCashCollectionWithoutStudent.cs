namespace CMS.Reports
{
    /// <summary>
    /// User Wise Cash Without Student: the live receipts of a date by user, without the student, and each user's total.
    /// </summary>
    public class Print_UserWiseDailyCashCollectionWithoutStudent : Frm_Report
    {
        public Print_UserWiseDailyCashCollectionWithoutStudent() : base("User Wise Cash Without Student")
        {
            AddDate("@Date", "Date");
            AddQuery("UserWiseCash", "SELECT [l].[fullname] AS [User]," + CashReport.ReceiptNo + ",[c].[coursename] AS [Course],"
                + "[p].[PaymentMode] AS [Payment Mode],[m].[TotalCredit] AS [Amount]" + CashReport.Receipts + CashReport.OnDate
                + " ORDER BY [l].[fullname],[m].[transactionID]");
            AddQuery("UserTotal", CashReport.Totals(CashReport.OnDate, "[l].[fullname]", "User"));
        }
    }
}
