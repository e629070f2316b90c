using System.Windows.Forms;

namespace CMS.RDLC.AdmissionCount
{
    /// <summary>
    /// Admission Count Fees Type [M, F]: report of the Reports window. Bare screen until its issue makes it work.
    /// </summary>
    public class Print_Admission_Affiliation : Form
    {
        public Print_Admission_Affiliation()
        {
            Text = "Admission Count Fees Type [M&F]";
        }
    }
}
