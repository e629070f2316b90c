/*
 * Builds the two queries of one date-range report: each voucher listed under its account head, and
 * each head's voucher count and amount. Both queries share the same FROM and WHERE fragments, so
 * the totals cover exactly the rows listed.
 */
namespace CMS.Accounts
{
    /// <summary>
    /// Account Head Wise Report: the vouchers of a date range (cancelled ones left out) by account head, with each head's total.
    /// </summary>
    public class Print_Vouchers_HeadWise : Frm_Report
    {
        public Print_Vouchers_HeadWise() : base("Account Head Wise Report")
        {
            AddDate("@FromDate", "From");
            AddDate("@ToDate", "To");
            const string heads = " FROM [tbl_Acc_Voucher] [v] LEFT JOIN [tbl_Acc_Account_Head] [h] ON [h].[ID]=[v].[AccountHeadID]";
            // Status 3 is VoucherReport.Cancelled, so cancelled vouchers are left out; BETWEEN
            // includes both end dates.
            const string range = " WHERE [v].[VoucherDate] BETWEEN @FromDate AND @ToDate AND [v].[Status]<>3";
            AddQuery("HeadWise", @"SELECT [h].[AccountHead] AS [Account Head],[v].[ID] AS [Voucher No],[v].[VoucherDate] AS [Date],[a].[FullName] AS [Account],
                [v].[PaidFor] AS [Paid For],[v].[Amount]" + heads + " LEFT JOIN [tbl_Acc_Account] [a] ON [a].[ID]=[v].[AccountID]" + range
                + " ORDER BY [h].[AccountHead],[v].[VoucherDate],[v].[ID]");
            // Because of the LEFT JOIN, vouchers whose head is not found are grouped together
            // under a null Account Head.
            AddQuery("HeadTotal", "SELECT [h].[AccountHead] AS [Account Head],COUNT(*) AS [Vouchers],SUM([v].[Amount]) AS [Total]" + heads + range
                + " GROUP BY [h].[AccountHead] ORDER BY [h].[AccountHead]");
        }
    }
}
