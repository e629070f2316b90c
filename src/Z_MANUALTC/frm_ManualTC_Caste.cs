using System.Windows.Forms;

namespace CMS.Z_MANUALTC
{
    /// <summary>
    /// Manual TC Caste: manual-TC caste list. Bare screen until its issue makes it work.
    /// </summary>
    public class frm_ManualTC_Caste : Form
    {
        public frm_ManualTC_Caste()
        {
            Text = "Manual TC Caste";
        }
    }
}
