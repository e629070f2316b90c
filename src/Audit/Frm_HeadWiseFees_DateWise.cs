namespace CMS.Audit
{
    /// <summary>
    /// Head Wise Report: the amount of each fee head over the live receipts of a date range.
    /// </summary>
    public class Frm_HeadWiseFees_DateWise : Frm_Report
    {
        public Frm_HeadWiseFees_DateWise() : base("Head Wise Report")
        {
            AddDate("@FromDate", "From");
            AddDate("@ToDate", "To");
            AddQuery("HeadWise", CashReport.HeadTotals(CashReport.InRange, "[h].[FeesHeadName]", "Fee Head"));
            AddQuery("Total", CashReport.HeadTotals(CashReport.InRange));
        }
    }
}
