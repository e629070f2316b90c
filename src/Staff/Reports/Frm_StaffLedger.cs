namespace CMS.Staff.Reports
{
    /// <summary>
    /// Staff Ledger: one staff member's saved salary entries month by month, and their totals.
    /// </summary>
    public class Frm_StaffLedger : Frm_Report
    {
        public Frm_StaffLedger() : base("Staff Ledger")
        {
            AddCombo("@StaffID", "Staff", "tbl_Staff", "StaffID", "StaffName", " ORDER BY [StaffName]");
            const string entries = SalaryReport.Entries + " WHERE [ss].[StaffID]=@StaffID AND [ss].[TransactionStatus]=1";
            AddQuery("Ledger", "SELECT [ss].[SalaryMonth] AS [Month]," + SalaryReport.Parts + entries + " ORDER BY [ss].[SalaryMonth]");
            AddQuery("Total", "SELECT COUNT(*) AS [Months]," + SalaryReport.Sums + entries);
        }
    }
}
