using System.Windows.Forms;

namespace CMS
{
    /// <summary>
    /// Sub Caste: maintain sub-castes. Bare screen until its issue makes it work.
    /// </summary>
    public class Frm_SubCaste : Form
    {
        public Frm_SubCaste()
        {
            Text = "Sub Caste";
        }
    }
}
