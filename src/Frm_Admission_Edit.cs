using System.Windows.Forms;

namespace CMS
{
    /// <summary>
    /// Admission Edit: pick an admission to edit and open it in the admission form. Bare screen until its issue makes it work.
    /// </summary>
    public class Frm_Admission_Edit : Form
    {
        public Frm_Admission_Edit()
        {
            Text = "Admission Edit";
        }
    }
}
