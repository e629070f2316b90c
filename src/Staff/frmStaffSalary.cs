using System.Windows.Forms;

namespace CMS.Staff
{
    /// <summary>
    /// Staff Salary: monthly salary entry: days, pay components, deductions, net. Bare screen until its issue makes it work.
    /// </summary>
    public class frmStaffSalary : Form
    {
        public frmStaffSalary()
        {
            Text = "Staff Salary";
        }
    }
}
