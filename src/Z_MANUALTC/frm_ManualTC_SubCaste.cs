using System.Windows.Forms;

namespace CMS.Z_MANUALTC
{
    /// <summary>
    /// Manual TC Sub Caste: manual-TC sub-castes. Bare screen until its issue makes it work.
    /// </summary>
    public class frm_ManualTC_SubCaste : Form
    {
        public frm_ManualTC_SubCaste()
        {
            Text = "Manual TC Sub Caste";
        }
    }
}
