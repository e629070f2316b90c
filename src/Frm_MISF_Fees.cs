using System.Windows.Forms;

namespace CMS
{
    /// <summary>
    /// Miscellaneous Fees: miscellaneous-fees definition. Bare screen until its issue makes it work.
    /// </summary>
    public class Frm_MISF_Fees : Form
    {
        public Frm_MISF_Fees()
        {
            Text = "Miscellaneous Fees";
        }
    }
}
