using System.Windows.Forms;

namespace CMS
{
    /// <summary>
    /// Course Exam Definition: define exam classes per course. Bare screen until its issue makes it work.
    /// </summary>
    public class Frm_Course_Exam : Form
    {
        public Frm_Course_Exam()
        {
            Text = "Course Exam Definition";
        }
    }
}
