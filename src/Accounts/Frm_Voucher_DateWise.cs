using System.Windows.Forms;

namespace CMS.Accounts
{
    /// <summary>
    /// Vouchers Date Wise: vouchers of one date. Bare screen until its issue makes it work.
    /// </summary>
    public class Frm_Voucher_DateWise : Form
    {
        public Frm_Voucher_DateWise()
        {
            Text = "Vouchers Date Wise";
        }
    }
}
