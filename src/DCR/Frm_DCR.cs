namespace CMS.DCR
{
    /// <summary>
    /// Daily Cash Report: the live receipts of a date by transaction type, each type's total and the day's total.
    /// </summary>
    public class Frm_DCR : Frm_Report
    {
        public Frm_DCR() : base("Daily Cash Report")
        {
            AddDate("@Date", "Date");
            AddQuery("DCR", "SELECT [t].[TranType] AS [Transaction Type]," + CashReport.ReceiptNo + "," + CashReport.Student + ",[c].[coursename] AS [Course],"
                + "[p].[PaymentMode] AS [Payment Mode],[m].[TotalCredit] AS [Amount]" + CashReport.Receipts + CashReport.OnDate
                + " ORDER BY [m].[TranTypeID],[m].[transactionID]");
            AddQuery("TypeTotal", CashReport.Totals(CashReport.OnDate, "[t].[TranType]", "Transaction Type"));
            AddQuery("Total", CashReport.Totals(CashReport.OnDate));
        }
    }
}
