using System.Windows.Forms;

namespace CMS.Donation
{
    /// <summary>
    /// Donation Entry: record donation agreed per admission. Bare screen until its issue makes it work.
    /// </summary>
    public class frm_DonationMaster : Form
    {
        public frm_DonationMaster()
        {
            Text = "Donation Entry";
        }
    }
}
