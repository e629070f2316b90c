namespace CMS.RDLC.CashCollectionReport
{
    /// <summary>
    /// Head Wise Collection Report: per live receipt of a date range the amount of each of its fee heads, and each head's total.
    /// </summary>
    public class Print_HeadWiseCollectionReport : Frm_Report
    {
        public Print_HeadWiseCollectionReport() : base("Head Wise Collection Report")
        {
            AddDate("@FromDate", "From");
            AddDate("@ToDate", "To");
            AddQuery("HeadWiseCollection", "SELECT " + CashReport.ReceiptNo + "," + CashReport.Student + ",[h].[FeesHeadName] AS [Fee Head],"
                + "[d].[FeesHeadAmount] AS [Amount]" + CashReport.Receipts + CashReport.Heads + CashReport.InRange + CashReport.InOrder);
            AddQuery("HeadTotal", CashReport.HeadTotals(CashReport.InRange, "[h].[FeesHeadName]", "Fee Head"));
        }
    }
}
