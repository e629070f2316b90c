using System.Windows.Forms;

namespace CMS.Accounts
{
    /// <summary>
    /// Voucher Entry: payment voucher entry. Bare screen until its issue makes it work.
    /// </summary>
    public class Frm_Voucher_Entry : Form
    {
        public Frm_Voucher_Entry()
        {
            Text = "Voucher Entry";
        }
    }
}
