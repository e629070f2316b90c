namespace CMS.Reports
{
    /// <summary>
    /// Admission Fees Balance Summary: total fees, paid and balance of each class in an academic year.
    /// </summary>
    public class Print_Admission_Fees_BalanceSummery : Frm_Report
    {
        public Print_Admission_Fees_BalanceSummery() : base("Admission Fees Balance Summary")
        {
            AddAcademicYear();
            AddQuery("FeesBalanceSummary", "SELECT [Course],COUNT(*) AS [Students],SUM([Total Fees]) AS [Total Fees],SUM([Paid]) AS [Paid],SUM([Balance]) AS [Balance] FROM ("
                + Print_Admission_Fees_Balance.Fees + " AND [a].[admissionyear]=@AcademicYear) [f] GROUP BY [Course] ORDER BY [Course]");
        }
    }
}
