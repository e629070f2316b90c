using System.Windows.Forms;

namespace CMS.Staff.Reports
{
    /// <summary>
    /// Salary Statement: a month's saved salary entries, each staff member's pay parts, deductions and net with their bank and account number, and the month's totals.
    /// </summary>
    public class Frm_Report_Salary_Statement : Frm_Report
    {
        public Frm_Report_Salary_Statement() : base("Salary Statement")
        {
            AddDate("@Month", "Month");
            DateTimePicker month = (DateTimePicker)Controls.Find("dtpMonth", true)[0];
            month.Format = DateTimePickerFormat.Custom;
            month.CustomFormat = "MMMM yyyy";
            AddQuery("SalaryStatement", "SELECT [s].[StaffName] AS [Staff],[b].[BankName] AS [Bank],[s].[AccountNumber] AS [Account No],[s].[IFSCCode] AS [IFSC],"
                + SalaryReport.Parts + SalaryReport.Entries + " LEFT JOIN [tbl_Bank] [b] ON [b].[BankID]=[s].[BankID] WHERE [ss].[TransactionStatus]=1 AND"
                + SalaryReport.OfMonth + " ORDER BY [b].[BankName],[s].[StaffName]");
            AddQuery("Total", "SELECT COUNT(*) AS [Staff]," + SalaryReport.Sums + SalaryReport.Entries + " WHERE [ss].[TransactionStatus]=1 AND" + SalaryReport.OfMonth);
        }
    }
}
