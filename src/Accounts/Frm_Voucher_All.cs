using System.Windows.Forms;

namespace CMS.Accounts
{
    /// <summary>
    /// All Vouchers: list of all vouchers. Bare screen until its issue makes it work.
    /// </summary>
    public class Frm_Voucher_All : Form
    {
        public Frm_Voucher_All()
        {
            Text = "All Vouchers";
        }
    }
}
