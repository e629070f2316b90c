using System.Windows.Forms;

namespace CMS
{
    /// <summary>
    /// Caste Master: maintain castes. Bare screen until its issue makes it work.
    /// </summary>
    public class Frm_Caste : Form
    {
        public Frm_Caste()
        {
            Text = "Caste Master";
        }
    }
}
