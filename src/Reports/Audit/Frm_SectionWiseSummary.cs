namespace CMS.Reports.Audit
{
    /// <summary>
    /// Section Wise Summary: the live receipts' totals of a date range per section.
    /// </summary>
    public class Frm_SectionWiseSummary : Frm_Report
    {
        public Frm_SectionWiseSummary() : base("Section Wise Summary")
        {
            AddDate("@FromDate", "From");
            AddDate("@ToDate", "To");
            AddQuery("SectionWiseSummary", CashReport.Totals(CashReport.InRange, "[sc].[Sections]", "Section"));
            AddQuery("Total", CashReport.Totals(CashReport.InRange));
        }
    }
}
