namespace CMS.RDLC.CancelReport
{
    /// <summary>
    /// Cancelled Receipt Report: the cancelled receipts of a date range with who cancelled them, when, and the remark of the receipt's last log row (its cancellation).
    /// </summary>
    public class Frm_Receipt_Cancel_Report : Frm_Report
    {
        public Frm_Receipt_Cancel_Report() : base("Cancelled Receipt Report")
        {
            AddDate("@FromDate", "From");
            AddDate("@ToDate", "To");
            AddQuery("CancelledReceipts", "SELECT " + CashReport.ReceiptNo + "," + CashReport.Student + ",[c].[coursename] AS [Course],"
                + "[m].[TotalCredit] AS [Amount],[cl].[fullname] AS [Cancelled By],[g].[DateModified] AS [Cancelled On],[g].[Remarks] AS [Remark]"
                + CashReport.Receipts + " LEFT JOIN [tbl_TransactionLog] [g] ON [g].[ID]=(SELECT MAX([ID]) FROM [tbl_TransactionLog] WHERE [transactionID]=[m].[transactionID])"
                + " LEFT JOIN [tbl_Login] [cl] ON [cl].[id]=[g].[UserID]"
                + " WHERE [m].[TransactionStatus]<>1 AND [m].[trandate] BETWEEN @FromDate AND @ToDate" + CashReport.InOrder);
        }
    }
}
