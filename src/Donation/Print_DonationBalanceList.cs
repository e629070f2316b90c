using System.Windows.Forms;

namespace CMS.Donation
{
    /// <summary>
    /// Donation Balance List Class Wise: class-wise donation balance. Bare screen until its issue makes it work.
    /// </summary>
    public class Print_DonationBalanceList : Form
    {
        public Print_DonationBalanceList()
        {
            Text = "Donation Balance List Class Wise";
        }
    }
}
