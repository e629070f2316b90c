using System.Windows.Forms;

namespace CMS
{
    /// <summary>
    /// Exam Fees Definition: exam-fee heads and amounts per exam class. Bare screen until its issue makes it work.
    /// </summary>
    public class Frm_Course_Exam_Fees : Form
    {
        public Frm_Course_Exam_Fees()
        {
            Text = "Exam Fees Definition";
        }
    }
}
