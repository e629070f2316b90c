/*
 * Defines the Daily Cash Report All report: one date parameter shared by two queries. The first is
 * a receipt-by-receipt list and the second a one-row count and total. Both are limited to
 * TransactionStatus 1 on that date, so the two agree.
 */
namespace CMS
{
    /// <summary>
    /// Daily Cash Report All: every live receipt of a date by all users, with the day's total.
    /// </summary>
    public class Print_Daily_Cash_Report_All : Frm_Report
    {
        public Print_Daily_Cash_Report_All() : base("Daily Cash Report All")
        {
            AddDate("@Date", "Date");
            // Student, course and user are LEFT joins, so a receipt is still listed when any of
            // them is missing. The receipt number joins TranIni and TranTypeNo; for example, 'R'
            // and 15 give 'R-15'.
            AddQuery("DailyCash", @"SELECT [m].[TranIni]+'-'+CAST([m].[TranTypeNo] AS nvarchar(10)) AS [Receipt No],
                [s].[firstname]+' '+[s].[middlename]+' '+[s].[lastname] AS [Student],[c].[coursename] AS [Course],
                [m].[TotalCredit] AS [Amount],[l].[fullname] AS [User]
                FROM [tbl_TransactionMaster] [m] LEFT JOIN [tbl_Student] [s] ON [s].[studentID]=[m].[studentID]
                LEFT JOIN [tbl_Course] [c] ON [c].[courseid]=[m].[CourseId] LEFT JOIN [tbl_Login] [l] ON [l].[id]=[m].[User_ID]
                WHERE [m].[trandate]=@Date AND [m].[TransactionStatus]=1 ORDER BY [m].[transactionID]");
            // ISNULL turns the SUM over no rows into 0, so a day without receipts shows 0 receipts
            // and a 0 total instead of NULL.
            AddQuery("Total", @"SELECT COUNT(*) AS [Receipts],ISNULL(SUM([TotalCredit]),0) AS [Total]
                FROM [tbl_TransactionMaster] WHERE [trandate]=@Date AND [TransactionStatus]=1");
        }
    }
}
