namespace CMS.RDLC.CashCollectionReport
{
    /// <summary>
    /// Date Wise and Class Wise Collection: the live receipts' collection in a date range per date and class.
    /// </summary>
    public class Print_DateWise_ClassWise_Collection : Frm_Report
    {
        public Print_DateWise_ClassWise_Collection() : base("Date Wise & Class Wise Collection")
        {
            AddDate("@FromDate", "From");
            AddDate("@ToDate", "To");
            AddQuery("DateWiseClassWise", CashReport.Totals(CashReport.InRange, "[m].[trandate]", "Date", "[c].[coursename]", "Class"));
        }
    }
}
