using System.Windows.Forms;

namespace CMS.Accounts.Bill
{
    /// <summary>
    /// Bill Entry: bill entry for accounts. Bare screen until its issue makes it work.
    /// </summary>
    public class Frm_Bill_Entry : Form
    {
        public Frm_Bill_Entry()
        {
            Text = "Bill Entry";
        }
    }
}
