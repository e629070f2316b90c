using System.Windows.Forms;

namespace CMS.Reports
{
    /// <summary>
    /// Examination Fees Balance: report of the Reports window. Bare screen until its issue makes it work.
    /// </summary>
    public class Print_ExaminationFees_CourseWise_BalanceFees : Form
    {
        public Print_ExaminationFees_CourseWise_BalanceFees()
        {
            Text = "Examination Fees Balance";
        }
    }
}
