namespace CMS.Reports.Audit
{
    /// <summary>
    /// Section Wise And Head Wise Report: the amount per section and fee head over the live receipts of a date range.
    /// </summary>
    public class Frm_SectionWise_HeadWise : Frm_Report
    {
        public Frm_SectionWise_HeadWise() : base("Section Wise And Head Wise Report")
        {
            AddDate("@FromDate", "From");
            AddDate("@ToDate", "To");
            AddQuery("SectionWiseHeadWise", CashReport.HeadTotals(CashReport.InRange, "[sc].[Sections]", "Section", "[h].[FeesHeadName]", "Fee Head"));
            AddQuery("Total", CashReport.HeadTotals(CashReport.InRange));
        }
    }
}
