using System.Windows.Forms;

namespace CMS.Z_MANUALTC
{
    /// <summary>
    /// Manual TC Generate: type in an old/outside student's data and generate/print a manual TC. Bare screen until its issue makes it work.
    /// </summary>
    public class frm_ManualTC_StudentData : Form
    {
        public frm_ManualTC_StudentData()
        {
            Text = "Manual TC Generate";
        }
    }
}
