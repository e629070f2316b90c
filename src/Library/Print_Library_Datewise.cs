namespace CMS.Library
{
    /// <summary>
    /// Date Wise Book Issue: the books issued from one date to another (tbl_Library_Card).
    /// </summary>
    public class Print_Library_Datewise : Frm_Report
    {
        public Print_Library_Datewise() : base("Date Wise Book Issue")
        {
            AddDate("@FromDate", "From");
            AddDate("@ToDate", "To");
            AddQuery("BookIssue", Frm_Daily_Book_Report.Cards + "WHERE [k].[DateOfIssue] BETWEEN @FromDate AND @ToDate ORDER BY [k].[DateOfIssue],[k].[ID]");
        }
    }
}
