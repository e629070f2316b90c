using System.Windows.Forms;

namespace CMS.Attendance_Sheet
{
    /// <summary>
    /// Print Attendance Sheet: printable class-wise attendance sheet. Bare screen until its issue makes it work.
    /// </summary>
    public class Frm_Attendance_Sheet : Form
    {
        public Frm_Attendance_Sheet()
        {
            Text = "Print Attendance Sheet";
        }
    }
}
