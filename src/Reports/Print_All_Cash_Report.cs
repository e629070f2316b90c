namespace CMS.Reports
{
    /// <summary>
    /// Cash Collection In Date Range: every live receipt of a date range with its fee heads, and the total.
    /// </summary>
    public class Print_All_Cash_Report : Frm_Report
    {
        public Print_All_Cash_Report() : base("Cash Collection In Date Range")
        {
            AddDate("@FromDate", "From");
            AddDate("@ToDate", "To");
            AddQuery("AllCash", "SELECT " + CashReport.ReceiptNo + "," + CashReport.Student + ",[c].[coursename] AS [Course],[p].[PaymentMode] AS [Payment Mode],"
                + "[h].[FeesHeadName] AS [Fee Head],[d].[FeesHeadAmount] AS [Amount]" + CashReport.Receipts + CashReport.Heads + CashReport.InRange + CashReport.InOrder);
            AddQuery("Total", CashReport.Totals(CashReport.InRange));
        }
    }
}
