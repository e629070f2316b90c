using System.Windows.Forms;

namespace CMS
{
    /// <summary>
    /// Fees Head Type: maintain fee-head names. Bare screen until its issue makes it work.
    /// </summary>
    public class Frm_FeesHeadType : Form
    {
        public Frm_FeesHeadType()
        {
            Text = "Fees Head Type";
        }
    }
}
