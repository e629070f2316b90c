using System.Windows.Forms;

namespace CMS.Z_MANUALTC
{
    /// <summary>
    /// Manual TC Subjects: manual-TC subjects per course. Bare screen until its issue makes it work.
    /// </summary>
    public class frm_ManualTC_Subject : Form
    {
        public frm_ManualTC_Subject()
        {
            Text = "Manual TC Subjects";
        }
    }
}
