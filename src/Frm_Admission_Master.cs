using System.Windows.Forms;

namespace CMS
{
    /// <summary>
    /// Admission Register: browse and search admissions by year and class. Bare screen until its issue makes it work.
    /// </summary>
    public class Frm_Admission_Master : Form
    {
        public Frm_Admission_Master()
        {
            Text = "Admission Register";
        }
    }
}
