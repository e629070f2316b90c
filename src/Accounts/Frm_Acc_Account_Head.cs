using System.Windows.Forms;

namespace CMS.Accounts
{
    /// <summary>
    /// Account Head: maintain voucher account heads. Bare screen until its issue makes it work.
    /// </summary>
    public class Frm_Acc_Account_Head : Form
    {
        public Frm_Acc_Account_Head()
        {
            Text = "Account Head";
        }
    }
}
