using System.Windows.Forms;

namespace CMS.Staff
{
    /// <summary>
    /// Staff Type: maintain staff types. Bare screen until its issue makes it work.
    /// </summary>
    public class frmStaffType : Form
    {
        public frmStaffType()
        {
            Text = "Staff Type";
        }
    }
}
