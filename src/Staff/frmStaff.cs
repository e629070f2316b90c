using System.Windows.Forms;

namespace CMS.Staff
{
    /// <summary>
    /// Staff: maintain staff. Bare screen until its issue makes it work.
    /// </summary>
    public class frmStaff : Form
    {
        public frmStaff()
        {
            Text = "Staff";
        }
    }
}
