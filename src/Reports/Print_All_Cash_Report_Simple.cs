namespace CMS.Reports
{
    /// <summary>
    /// Simple Cash Collection: the live receipts of a date range (number, date, student, amount) and the total.
    /// </summary>
    public class Print_All_Cash_Report_Simple : Frm_Report
    {
        public Print_All_Cash_Report_Simple() : base("Simple Cash Collection")
        {
            AddDate("@FromDate", "From");
            AddDate("@ToDate", "To");
            AddQuery("SimpleCash", "SELECT " + CashReport.ReceiptNo + "," + CashReport.Student + ",[m].[TotalCredit] AS [Amount]"
                + CashReport.Receipts + CashReport.InRange + CashReport.InOrder);
            AddQuery("Total", CashReport.Totals(CashReport.InRange));
        }
    }
}
