using System.Windows.Forms;

namespace CMS.Reports
{
    /// <summary>
    /// Admission Fees Balance All: report of the Reports window. Bare screen until its issue makes it work.
    /// </summary>
    public class Print_Admission_Fees_BalanceAll : Form
    {
        public Print_Admission_Fees_BalanceAll()
        {
            Text = "Admission Fees Balance All";
        }
    }
}
