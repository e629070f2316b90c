using System.Windows.Forms;

namespace CMS
{
    /// <summary>
    /// Admission Fees Next Installment: collect next installment of a student's admission-fee balance; print receipt. Bare screen until its issue makes it work.
    /// </summary>
    public class Frm_Admission_Fees_Installment : Form
    {
        public Frm_Admission_Fees_Installment()
        {
            Text = "Admission Fees Next Installment";
        }
    }
}
