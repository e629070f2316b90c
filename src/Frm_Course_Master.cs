using System.Windows.Forms;

namespace CMS
{
    /// <summary>
    /// Course Master: maintain courses/classes. Bare screen until its issue makes it work.
    /// </summary>
    public class Frm_Course_Master : Form
    {
        public Frm_Course_Master()
        {
            Text = "Course Master";
        }
    }
}
