using System.Windows.Forms;

namespace CMS.University
{
    /// <summary>
    /// University Exam Fees: record exam fees remitted to the university per class/semester. Bare screen until its issue makes it work.
    /// </summary>
    public class Frm_University_Exam_Fees : Form
    {
        public Frm_University_Exam_Fees()
        {
            Text = "University Exam Fees";
        }
    }
}
