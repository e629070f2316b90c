using System.Windows.Forms;

namespace CMS.Staff
{
    /// <summary>
    /// Staff Bank: maintain banks for staff accounts. Bare screen until its issue makes it work.
    /// </summary>
    public class frmStaffBank : Form
    {
        public frmStaffBank()
        {
            Text = "Staff Bank";
        }
    }
}
