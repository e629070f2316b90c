using System.Windows.Forms;

namespace CMS.College
{
    /// <summary>
    /// College Information: edit college information. Bare screen until its issue makes it work.
    /// </summary>
    public class frm_College : Form
    {
        public frm_College()
        {
            Text = "College Information";
        }
    }
}
