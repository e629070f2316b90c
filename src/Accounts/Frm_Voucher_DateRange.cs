namespace CMS.Accounts
{
    /// <summary>
    /// Vouchers In Date Range: the vouchers from one date to another with their status, and the total of those not cancelled.
    /// </summary>
    public class Frm_Voucher_DateRange : Frm_Report
    {
        public Frm_Voucher_DateRange() : base("Vouchers In Date Range")
        {
            AddDate("@FromDate", "From");
            AddDate("@ToDate", "To");
            AddQuery("Vouchers", VoucherReport.Vouchers(" WHERE [v].[VoucherDate] BETWEEN @FromDate AND @ToDate"));
            AddQuery("Total", VoucherReport.Total(" WHERE [v].[VoucherDate] BETWEEN @FromDate AND @ToDate"));
        }
    }
}
