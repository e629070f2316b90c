using System.Windows.Forms;

namespace CMS.School_Bus
{
    /// <summary>
    /// School Bus Student Enrollment: enrol a student for the school bus. Bare screen until its issue makes it work.
    /// </summary>
    public class FrmSchoolBusEnrollment : Form
    {
        public FrmSchoolBusEnrollment()
        {
            Text = "School Bus Student Enrollment";
        }
    }
}
