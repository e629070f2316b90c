using System.Windows.Forms;

namespace CMS.Z_MANUALTC
{
    /// <summary>
    /// Manual TC Course: manual-TC course list. Bare screen until its issue makes it work.
    /// </summary>
    public class frm_ManualTC_Course : Form
    {
        public frm_ManualTC_Course()
        {
            Text = "Manual TC Course";
        }
    }
}
