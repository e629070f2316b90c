namespace CMS.Library
{
    /// <summary>
    /// Library Daily Report: the books issued on a date and the books returned that day (tbl_Library_Card).
    /// </summary>
    public class Frm_Daily_Book_Report : Frm_Report
    {
        /// <summary>The cards with their book and student; the screens add the WHERE.</summary>
        internal const string Cards = @"SELECT [k].[AccNo],[b].[NameOfBook] AS [Book],[k].[GRN],[s].[firstname]+' '+[s].[middlename]+' '+[s].[lastname] AS [Student],
            [k].[DateOfIssue],[k].[ExpectedDateofReturn],[k].[DateOfReturn],[k].[Fine],[k].[BookStatus]
            FROM [tbl_Library_Card] [k] LEFT JOIN [tbl_Library_Books] [b] ON [b].[ID]=[k].[BookID] LEFT JOIN [tbl_Student] [s] ON [s].[studentID]=[k].[StudentID] ";

        public Frm_Daily_Book_Report() : base("Library Daily Report")
        {
            AddDate("@Date", "Date");
            AddQuery("Issued", Cards + "WHERE [k].[DateOfIssue]=@Date ORDER BY [k].[ID]");
            AddQuery("Returned", Cards + "WHERE [k].[DateOfReturn]=@Date ORDER BY [k].[ID]");
        }
    }
}
