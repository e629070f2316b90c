using System.Windows.Forms;

namespace CMS.FEESHEAD
{
    /// <summary>
    /// Registration Fees Head: registration fee heads and amounts. Bare screen until its issue makes it work.
    /// </summary>
    public class Frm_Registration_Fees_Head : Form
    {
        public Frm_Registration_Fees_Head()
        {
            Text = "Registration Fees Head";
        }
    }
}
