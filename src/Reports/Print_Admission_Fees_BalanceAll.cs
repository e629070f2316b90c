namespace CMS.Reports
{
    /// <summary>
    /// Admission Fees Balance All: each admitted student of an academic year, class by class, with total fees,
    /// paid and balance.
    /// </summary>
    public class Print_Admission_Fees_BalanceAll : Frm_Report
    {
        public Print_Admission_Fees_BalanceAll() : base("Admission Fees Balance All")
        {
            AddAcademicYear();
            AddQuery("FeesBalance", Print_Admission_Fees_Balance.Fees + " AND [a].[admissionyear]=@AcademicYear ORDER BY [Course],[Name]");
        }
    }
}
