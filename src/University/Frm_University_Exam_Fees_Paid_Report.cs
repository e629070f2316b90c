using System.Windows.Forms;

namespace CMS.University
{
    /// <summary>
    /// University Exam Fees Paid Report Year Wise: year-wise university exam fees paid. Bare screen until its issue makes it work.
    /// </summary>
    public class Frm_University_Exam_Fees_Paid_Report : Form
    {
        public Frm_University_Exam_Fees_Paid_Report()
        {
            Text = "University Exam Fees Paid Report Year Wise";
        }
    }
}
