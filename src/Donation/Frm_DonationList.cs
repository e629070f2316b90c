using System.Windows.Forms;

namespace CMS.Donation
{
    /// <summary>
    /// Donation Daily Report: daily donation collection list. Bare screen until its issue makes it work.
    /// </summary>
    public class Frm_DonationList : Form
    {
        public Frm_DonationList()
        {
            Text = "Donation Daily Report";
        }
    }
}
