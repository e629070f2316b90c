using System.Windows.Forms;

namespace CMS.Donation
{
    /// <summary>
    /// Donation Installment: collect donation installment; print receipt. Bare screen until its issue makes it work.
    /// </summary>
    public class frm_Donation_Installment : Form
    {
        public frm_Donation_Installment()
        {
            Text = "Donation Installment";
        }
    }
}
