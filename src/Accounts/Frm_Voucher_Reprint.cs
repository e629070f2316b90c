using System.Windows.Forms;

namespace CMS.Accounts
{
    /// <summary>
    /// Voucher Reprint: reprint one voucher. Bare screen until its issue makes it work.
    /// </summary>
    public class Frm_Voucher_Reprint : Form
    {
        public Frm_Voucher_Reprint()
        {
            Text = "Voucher Reprint";
        }
    }
}
