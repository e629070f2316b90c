using System.Windows.Forms;

namespace CMS.RDLC.AdmissionCount
{
    /// <summary>
    /// Admission Count: report of the Reports window. Bare screen until its issue makes it work.
    /// </summary>
    public class Print_Admission_Count_GroupWise : Form
    {
        public Print_Admission_Count_GroupWise()
        {
            Text = "Admission Count";
        }
    }
}
