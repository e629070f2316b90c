using System.Windows.Forms;

namespace CMS.Reports.Audit
{
    /// <summary>
    /// Course Wise And Head Wise Report: report of the Reports window. Bare screen until its issue makes it work.
    /// </summary>
    public class Frm_CourseWise_HeadWise : Form
    {
        public Frm_CourseWise_HeadWise()
        {
            Text = "Course Wise And Head Wise Report";
        }
    }
}
