using System.Windows.Forms;

namespace CMS.Division
{
    /// <summary>
    /// Division: maintain divisions. Bare screen until its issue makes it work.
    /// </summary>
    public class Frm_Division : Form
    {
        public Frm_Division()
        {
            Text = "Division";
        }
    }
}
