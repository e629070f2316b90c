using System.Windows.Forms;

namespace CMS.RDLC.AdmissionCount
{
    /// <summary>
    /// Admission Count Category [M, F]: report of the Reports window. Bare screen until its issue makes it work.
    /// </summary>
    public class Print_Admission_CategoryWise : Form
    {
        public Print_Admission_CategoryWise()
        {
            Text = "Admission Count Category [M&F]";
        }
    }
}
