namespace CMS.PROSREGS
{
    /// <summary>
    /// Outside Student Report: the live prospectus and registration receipts (TranTypeID 2, 3) of a date range, and their total.
    /// </summary>
    public class Print_Prospectus_Fees : Frm_Report
    {
        public Print_Prospectus_Fees() : base("Outside Student Report")
        {
            AddDate("@FromDate", "From");
            AddDate("@ToDate", "To");
            AddQuery("ProspectusFees", "SELECT " + CashReport.ReceiptNo + ",[t].[TranType] AS [Transaction Type]," + CashReport.Student
                + ",[c].[coursename] AS [Course],[m].[TotalCredit] AS [Amount]" + CashReport.Receipts + Where + CashReport.InOrder);
            AddQuery("Total", CashReport.Totals(Where));
        }

        internal const string Where = CashReport.InRange + " AND [m].[TranTypeID] IN (2,3)";
    }
}
