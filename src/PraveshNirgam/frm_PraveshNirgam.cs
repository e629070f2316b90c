using System.Windows.Forms;

namespace CMS.PraveshNirgam
{
    /// <summary>
    /// General Register: general register of admissions and leaving. Bare screen until its issue makes it work.
    /// </summary>
    public class frm_PraveshNirgam : Form
    {
        public frm_PraveshNirgam()
        {
            Text = "General Register";
        }
    }
}
