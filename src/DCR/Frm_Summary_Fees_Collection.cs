namespace CMS.DCR
{
    /// <summary>
    /// Summary Fees Collection: the live receipts' totals of a date range per transaction type and payment mode.
    /// </summary>
    public class Frm_Summary_Fees_Collection : Frm_Report
    {
        public Frm_Summary_Fees_Collection() : base("Summary Fees Collection")
        {
            AddDate("@FromDate", "From");
            AddDate("@ToDate", "To");
            AddQuery("SummaryFees", CashReport.Totals(CashReport.InRange, "[t].[TranType]", "Transaction Type", "[p].[PaymentMode]", "Payment Mode"));
            AddQuery("Total", CashReport.Totals(CashReport.InRange));
        }
    }
}
