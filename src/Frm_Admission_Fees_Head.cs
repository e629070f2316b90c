using System.Windows.Forms;

namespace CMS
{
    /// <summary>
    /// Admission Fees Definition: admission fee structure per course/fee type/year. Bare screen until its issue makes it work.
    /// </summary>
    public class Frm_Admission_Fees_Head : Form
    {
        public Frm_Admission_Fees_Head()
        {
            Text = "Admission Fees Definition";
        }
    }
}
