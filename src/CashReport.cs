namespace CMS
{
    /// <summary>
    /// The SQL that the cash and collection reports share: a receipt's number and student, the
    /// receipts with their names ([m] master, [s] student, [c] course, [sc] section, [p] payment
    /// mode, [l] user, [t] transaction type; Heads adds [d] detail and [h] fee head), the live
    /// receipts of @Date or of @FromDate to @ToDate, and totals per group.
    /// </summary>
    internal static class CashReport
    {
        public const string ReceiptNo = "[m].[TranIni]+'-'+CAST([m].[TranTypeNo] AS nvarchar(10)) AS [Receipt No],[m].[trandate] AS [Date]";
        public const string Student = "[s].[firstname]+' '+[s].[middlename]+' '+[s].[lastname] AS [Student]";
        public const string Receipts = " FROM [tbl_TransactionMaster] [m] LEFT JOIN [tbl_Student] [s] ON [s].[studentID]=[m].[studentID]"
            + " LEFT JOIN [tbl_Course] [c] ON [c].[courseid]=[m].[CourseId] LEFT JOIN [tbl_Sections] [sc] ON [sc].[ID]=[m].[SectionID]"
            + " LEFT JOIN [tbl_PaymentMode] [p] ON [p].[ID]=[m].[PaymentModeID] LEFT JOIN [tbl_Login] [l] ON [l].[id]=[m].[User_ID]"
            + " LEFT JOIN [tbl_TranType] [t] ON [t].[TranTypeID]=[m].[TranTypeID]";
        public const string Heads = " JOIN [tbl_TransactionDetail] [d] ON [d].[TransactionID]=[m].[transactionID]"
            + " JOIN [tbl_FeesHeadType] [h] ON [h].[FeesHeadTypeID]=[d].[FeesHeadTypeID]";
        public const string OnDate = " WHERE [m].[TransactionStatus]=1 AND [m].[trandate]=@Date";
        public const string InRange = " WHERE [m].[TransactionStatus]=1 AND [m].[trandate] BETWEEN @FromDate AND @ToDate";
        public const string InOrder = " ORDER BY [m].[trandate],[m].[transactionID]";

        /// <summary>The receipts of where and their total per group, given as expression, caption, ...; none: the grand total.</summary>
        public static string Totals(string where, params string[] groups)
        {
            return Sum("COUNT(*) AS [Receipts],ISNULL(SUM([m].[TotalCredit]),0) AS [Total]", Receipts + where, groups);
        }

        /// <summary>The amount of the fee heads of where's receipts per group, as Totals.</summary>
        public static string HeadTotals(string where, params string[] groups)
        {
            return Sum("ISNULL(SUM([d].[FeesHeadAmount]),0) AS [Amount]", Receipts + Heads + where, groups);
        }

        private static string Sum(string sums, string from, string[] groups)
        {
            string select = "", by = "";
            for (int i = 0; i < groups.Length; i += 2)
            {
                select += groups[i] + " AS [" + groups[i + 1] + "],";
                by += (i > 0 ? "," : "") + groups[i];
            }
            return "SELECT " + select + sums + from + (by == "" ? "" : " GROUP BY " + by + " ORDER BY " + by);
        }
    }
}
