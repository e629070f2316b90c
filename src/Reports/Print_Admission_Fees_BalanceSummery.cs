using System.Windows.Forms;

namespace CMS.Reports
{
    /// <summary>
    /// Admission Fees Balance Summary: report of the Reports window. Bare screen until its issue makes it work.
    /// </summary>
    public class Print_Admission_Fees_BalanceSummery : Form
    {
        public Print_Admission_Fees_BalanceSummery()
        {
            Text = "Admission Fees Balance Summary";
        }
    }
}
