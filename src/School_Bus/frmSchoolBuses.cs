using System.Windows.Forms;

namespace CMS.School_Bus
{
    /// <summary>
    /// School Buses: maintain buses. Bare screen until its issue makes it work.
    /// </summary>
    public class frmSchoolBuses : Form
    {
        public frmSchoolBuses()
        {
            Text = "School Buses";
        }
    }
}
