using System.Windows.Forms;

namespace CMS
{
    /// <summary>
    /// Faculty Master: maintain faculties. Bare screen until its issue makes it work.
    /// </summary>
    public class Frm_Faculty_Master : Form
    {
        public Frm_Faculty_Master()
        {
            Text = "Faculty Master";
        }
    }
}
