namespace CMS.Admin_Reports.AuditReports
{
    /// <summary>
    /// Payment Type Wise Report: the live receipts' totals of a date range per payment mode.
    /// </summary>
    public class Report_PaymentTypeWiseReport : Frm_Report
    {
        public Report_PaymentTypeWiseReport() : base("Payment Type Wise Report")
        {
            AddDate("@FromDate", "From");
            AddDate("@ToDate", "To");
            AddQuery("PaymentTypeWise", CashReport.Totals(CashReport.InRange, "[p].[PaymentMode]", "Payment Mode"));
            AddQuery("Total", CashReport.Totals(CashReport.InRange));
        }
    }
}
