using System.Windows.Forms;

namespace CMS
{
    /// <summary>
    /// Admission Supplier: maintain admission referrers. Bare screen until its issue makes it work.
    /// </summary>
    public class Frm_Admission_Sup : Form
    {
        public Frm_Admission_Sup()
        {
            Text = "Admission Supplier";
        }
    }
}
