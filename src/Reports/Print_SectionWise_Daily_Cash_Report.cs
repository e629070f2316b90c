namespace CMS.Reports
{
    /// <summary>
    /// Section Wise Daily Cash Report: the live receipts of a date by section, with each section's total.
    /// </summary>
    public class Print_SectionWise_Daily_Cash_Report : Frm_Report
    {
        public Print_SectionWise_Daily_Cash_Report() : base("Section Wise Daily Cash Report")
        {
            AddDate("@Date", "Date");
            AddQuery("SectionWiseCash", "SELECT [sc].[Sections] AS [Section]," + CashReport.ReceiptNo + "," + CashReport.Student
                + ",[c].[coursename] AS [Course],[m].[TotalCredit] AS [Amount]" + CashReport.Receipts + CashReport.OnDate
                + " ORDER BY [sc].[Sections],[m].[transactionID]");
            AddQuery("SectionTotal", CashReport.Totals(CashReport.OnDate, "[sc].[Sections]", "Section"));
        }
    }
}
