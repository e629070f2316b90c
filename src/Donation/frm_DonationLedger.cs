using System.Windows.Forms;

namespace CMS.Donation
{
    /// <summary>
    /// Donation Ledger: per-student donation ledger. Bare screen until its issue makes it work.
    /// </summary>
    public class frm_DonationLedger : Form
    {
        public frm_DonationLedger()
        {
            Text = "Donation Ledger";
        }
    }
}
