using System.Windows.Forms;

namespace CMS.DATA_ENTRY
{
    /// <summary>
    /// Admission To Next Year: promote a class's students to the next course/year. Bare screen until its issue makes it work.
    /// </summary>
    public class Frm_AdmissionToNextYear : Form
    {
        public Frm_AdmissionToNextYear()
        {
            Text = "Admission To Next Year";
        }
    }
}
