using System.Windows.Forms;

namespace CMS.Reports
{
    /// <summary>
    /// Examination Fees Course Wise: report of the Reports window. Bare screen until its issue makes it work.
    /// </summary>
    public class Print_ExaminationFees_CourseWise : Form
    {
        public Print_ExaminationFees_CourseWise()
        {
            Text = "Examination Fees Course Wise";
        }
    }
}
