using System.Windows.Forms;

namespace CMS.Accounts
{
    /// <summary>
    /// Vouchers In Date Range: vouchers in a date range. Bare screen until its issue makes it work.
    /// </summary>
    public class Frm_Voucher_DateRange : Form
    {
        public Frm_Voucher_DateRange()
        {
            Text = "Vouchers In Date Range";
        }
    }
}
