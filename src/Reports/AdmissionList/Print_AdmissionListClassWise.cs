using System.Windows.Forms;

namespace CMS.Reports.AdmissionList
{
    /// <summary>
    /// New Class Wise Admission List: report of the Reports window. Bare screen until its issue makes it work.
    /// </summary>
    public class Print_AdmissionListClassWise : Form
    {
        public Print_AdmissionListClassWise()
        {
            Text = "New Class Wise Admission List";
        }
    }
}
