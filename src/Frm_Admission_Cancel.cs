using System.Windows.Forms;

namespace CMS
{
    /// <summary>
    /// Admission Cancel: cancel an admission with audit. Bare screen until its issue makes it work.
    /// </summary>
    public class Frm_Admission_Cancel : Form
    {
        public Frm_Admission_Cancel()
        {
            Text = "Admission Cancel";
        }
    }
}
