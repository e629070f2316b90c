using System.Windows.Forms;

namespace CMS.Reports
{
    /// <summary>
    /// Admission Fees Balance Class Wise: report of the Reports window. Bare screen until its issue makes it work.
    /// </summary>
    public class Print_Admission_Fees_Balance : Form
    {
        public Print_Admission_Fees_Balance()
        {
            Text = "Admission Fees Balance Class Wise";
        }
    }
}
