using System.Windows.Forms;

namespace CMS.ChangeLog
{
    /// <summary>
    /// Change Log: show version change log. Bare screen until its issue makes it work.
    /// </summary>
    public class Frm_ChangeLog : Form
    {
        public Frm_ChangeLog()
        {
            Text = "Change Log";
        }
    }
}
