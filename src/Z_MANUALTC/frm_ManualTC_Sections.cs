using System.Windows.Forms;

namespace CMS.Z_MANUALTC
{
    /// <summary>
    /// Manual TC Sections: manual-TC sections. Bare screen until its issue makes it work.
    /// </summary>
    public class frm_ManualTC_Sections : Form
    {
        public frm_ManualTC_Sections()
        {
            Text = "Manual TC Sections";
        }
    }
}
