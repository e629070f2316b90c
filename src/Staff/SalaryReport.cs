namespace CMS.Staff
{
    /// <summary>
    /// The SQL that the salary screens share: an entry's days, pay parts, deductions and net
    /// ([ss] salary entry, [s] staff), the entries of @Month's month and the sums of pay and net.
    /// TransactionStatus is 1 saved, 2 cancelled (ClsStaffSalary.CancelEntry).
    /// </summary>
    internal static class SalaryReport
    {
        public const string Parts = @"[ss].[TotalDays] AS [Days],[ss].[PresentDays] AS [Present],[ss].[AbsentDays] AS [Absent],[ss].[BASIC_FIXED_PAY] AS [Basic],
            [ss].[AGP],[ss].[DA],[ss].[HRA],[ss].[OTHER] AS [Other],[ss].[MaximumSalary] AS [Gross],[ss].[D_INCOMETAX] AS [Income Tax],[ss].[D_PT] AS [PT],
            [ss].[D_PPF] AS [PPF],[ss].[D_ADVANCESALARY] AS [Advance],[ss].[D_OTHER] AS [Other Deduction],[ss].[D_TOTAL_DEDUCTION] AS [Deductions],[ss].[NETTOTAL] AS [Net]";
        public const string Entries = " FROM [tbl_Staff_Salary] [ss] JOIN [tbl_Staff] [s] ON [s].[StaffID]=[ss].[StaffID]";
        public const string OfMonth = " YEAR([ss].[SalaryMonth])=YEAR(@Month) AND MONTH([ss].[SalaryMonth])=MONTH(@Month)";
        public const string Sums = "SUM([ss].[MaximumSalary]) AS [Gross],SUM([ss].[D_TOTAL_DEDUCTION]) AS [Deductions],SUM([ss].[NETTOTAL]) AS [Net]";
    }
}
