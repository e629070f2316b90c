using System.Windows.Forms;

namespace CMS.Accounts
{
    /// <summary>
    /// Account Creation: maintain payee accounts. Bare screen until its issue makes it work.
    /// </summary>
    public class Frm_Account : Form
    {
        public Frm_Account()
        {
            Text = "Account Creation";
        }
    }
}
