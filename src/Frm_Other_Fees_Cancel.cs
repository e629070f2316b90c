using System.Windows.Forms;

namespace CMS
{
    /// <summary>
    /// Other Fees Cancellation: cancel an other-fees receipt. Bare screen until its issue makes it work.
    /// </summary>
    public class Frm_Other_Fees_Cancel : Form
    {
        public Frm_Other_Fees_Cancel()
        {
            Text = "Other Fees Cancellation";
        }
    }
}
