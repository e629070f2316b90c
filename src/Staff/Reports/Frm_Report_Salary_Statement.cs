using System.Windows.Forms;

namespace CMS.Staff.Reports
{
    /// <summary>
    /// Salary Statement: monthly salary statement. Bare screen until its issue makes it work.
    /// </summary>
    public class Frm_Report_Salary_Statement : Form
    {
        public Frm_Report_Salary_Statement()
        {
            Text = "Salary Statement";
        }
    }
}
