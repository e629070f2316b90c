namespace CMS.Accounts
{
    /// <summary>
    /// Vouchers Date Wise: the vouchers of one date with their status, and the total of those not cancelled.
    /// </summary>
    public class Frm_Voucher_DateWise : Frm_Report
    {
        public Frm_Voucher_DateWise() : base("Vouchers Date Wise")
        {
            AddDate("@Date", "Date");
            AddQuery("Vouchers", VoucherReport.Vouchers(" WHERE [v].[VoucherDate]=@Date"));
            AddQuery("Total", VoucherReport.Total(" WHERE [v].[VoucherDate]=@Date"));
        }
    }
}
