namespace CMS.Reports.AdmissionFees_Yearly_Summary
{
    /// <summary>
    /// Admission Fees Yearly Summary: the admission fees charged, collected and the balance of each academic year.
    /// </summary>
    public class Print_AdmissionFees_Yearly_Summary : Frm_Report
    {
        public Print_AdmissionFees_Yearly_Summary() : base("Admission Fees Yearly Summary")
        {
            AddQuery("YearlySummary", "SELECT [Academic Year],COUNT(*) AS [Students],SUM([Total Fees]) AS [Fees Charged],SUM([Paid]) AS [Collected],SUM([Balance]) AS [Balance] FROM ("
                + Print_Admission_Fees_Balance.Fees + ") [f] GROUP BY [Academic Year] ORDER BY [Academic Year]");
        }
    }
}
