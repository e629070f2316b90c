using System.Windows.Forms;

namespace CMS
{
    /// <summary>
    /// Subject Master: maintain subjects per course. Bare screen until its issue makes it work.
    /// </summary>
    public class Frm_Subject_Master : Form
    {
        public Frm_Subject_Master()
        {
            Text = "Subject Master";
        }
    }
}
