namespace CMS.TransactionLog
{
    /// <summary>
    /// Transaction Log: the edited and cancelled receipts of a date range (tbl_TransactionLog) with user, old and
    /// new data and remarks.
    /// </summary>
    public class FrmTransactionLog : Frm_Report
    {
        public FrmTransactionLog() : base("Transaction Log")
        {
            AddDate("@FromDate", "From");
            AddDate("@ToDate", "To");
            AddQuery("TransactionLog", @"SELECT [t].[DateModified] AS [Date],[l].[fullname] AS [User],
                [m].[TranIni]+'-'+CAST([m].[TranTypeNo] AS nvarchar(10)) AS [Receipt No],[t].[OldData] AS [Old Data],
                [t].[NewData] AS [New Data],[t].[Remarks]
                FROM [tbl_TransactionLog] [t] LEFT JOIN [tbl_Login] [l] ON [l].[id]=[t].[UserID]
                LEFT JOIN [tbl_TransactionMaster] [m] ON [m].[transactionID]=[t].[transactionID]
                WHERE [t].[DateModified]>=@FromDate AND [t].[DateModified]<DATEADD(day,1,@ToDate) ORDER BY [t].[DateModified],[t].[ID]");
        }
    }
}
