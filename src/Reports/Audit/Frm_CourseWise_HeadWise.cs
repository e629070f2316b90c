namespace CMS.Reports.Audit
{
    /// <summary>
    /// Course Wise And Head Wise Report: the amount per course and fee head over the live receipts of a date range.
    /// </summary>
    public class Frm_CourseWise_HeadWise : Frm_Report
    {
        public Frm_CourseWise_HeadWise() : base("Course Wise And Head Wise Report")
        {
            AddDate("@FromDate", "From");
            AddDate("@ToDate", "To");
            AddQuery("CourseWiseHeadWise", CashReport.HeadTotals(CashReport.InRange, "[c].[coursename]", "Course", "[h].[FeesHeadName]", "Fee Head"));
            AddQuery("Total", CashReport.HeadTotals(CashReport.InRange));
        }
    }
}
