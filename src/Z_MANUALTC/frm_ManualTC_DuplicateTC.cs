using System.Windows.Forms;

namespace CMS.Z_MANUALTC
{
    /// <summary>
    /// Create Duplicate TC: print duplicate copy of a manual TC. Bare screen until its issue makes it work.
    /// </summary>
    public class frm_ManualTC_DuplicateTC : Form
    {
        public frm_ManualTC_DuplicateTC()
        {
            Text = "Create Duplicate TC";
        }
    }
}
