using System.Windows.Forms;

namespace CMS.Staff
{
    /// <summary>
    /// Staff Salary Entries: list salary entries; cancel one. Bare screen until its issue makes it work.
    /// </summary>
    public class frmStaffSalaryList : Form
    {
        public frmStaffSalaryList()
        {
            Text = "Staff Salary Entries";
        }
    }
}
