namespace CMS.Reports
{
    /// <summary>
    /// User Wise Daily Cash Collection: the live receipts one user took on a date, and their total.
    /// </summary>
    public class Print_UserWiseDailyCashCollection : Frm_Report
    {
        public Print_UserWiseDailyCashCollection() : base("User Wise Daily Cash Collection")
        {
            AddDate("@Date", "Date");
            AddCombo("@UserID", "User", "tbl_Login", "id", "fullname", " ORDER BY [fullname]");
            const string where = CashReport.OnDate + " AND [m].[User_ID]=@UserID";
            AddQuery("UserWiseCash", "SELECT " + CashReport.ReceiptNo + "," + CashReport.Student + ",[c].[coursename] AS [Course],"
                + "[p].[PaymentMode] AS [Payment Mode],[m].[TotalCredit] AS [Amount]" + CashReport.Receipts + where + CashReport.InOrder);
            AddQuery("Total", CashReport.Totals(where));
        }
    }
}
