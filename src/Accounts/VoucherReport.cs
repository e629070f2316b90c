namespace CMS.Accounts
{
    /// <summary>
    /// The SQL that the voucher screens share: each voucher with its account, head, section and
    /// status names ([v] voucher), and the total of the vouchers not cancelled. A voucher's Status
    /// is 1 pending, 2 approved, 3 cancelled (tbl_Acc_Voucher_Status).
    /// </summary>
    internal static class VoucherReport
    {
        public const int Approved = 2, Cancelled = 3;

        public static string Vouchers(string where)
        {
            return @"SELECT [v].[ID] AS [Voucher No],[v].[VoucherDate] AS [Date],[a].[FullName] AS [Account],[h].[AccountHead] AS [Account Head],
                [sc].[Sections] AS [Section],[v].[PaidFor] AS [Paid For],[v].[Amount],[v].[AmountInWords] AS [In Words],[v].[PaymentMode] AS [Payment Mode],
                [v].[PaymentDetails] AS [Payment Details],[v].[Remarks],[st].[VoucherStatusName] AS [Status]
                FROM [tbl_Acc_Voucher] [v] LEFT JOIN [tbl_Acc_Account] [a] ON [a].[ID]=[v].[AccountID]
                LEFT JOIN [tbl_Acc_Account_Head] [h] ON [h].[ID]=[v].[AccountHeadID] LEFT JOIN [tbl_Sections] [sc] ON [sc].[ID]=[v].[SectionID]
                LEFT JOIN [tbl_Acc_Voucher_Status] [st] ON [st].[VoucherStatusId]=[v].[Status]" + where + " ORDER BY [v].[VoucherDate],[v].[ID]";
        }

        public static string Total(string where)
        {
            return "SELECT COUNT(*) AS [Vouchers],ISNULL(SUM([v].[Amount]),0) AS [Total] FROM [tbl_Acc_Voucher] [v]" + where + " AND [v].[Status]<>3";
        }
    }
}
