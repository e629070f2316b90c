using System.Windows.Forms;

namespace CMS.Z_MANUALTC
{
    /// <summary>
    /// Edit TC Details: list of manual TCs, to pick one and edit its details. Bare screen until its issue makes it work.
    /// </summary>
    public class frm_ManualTC_Report : Form
    {
        public frm_ManualTC_Report()
        {
            Text = "Edit TC Details";
        }
    }
}
