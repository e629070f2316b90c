using System.Windows.Forms;

namespace CMS.Religion
{
    /// <summary>
    /// Religion: maintain religions. Bare screen until its issue makes it work.
    /// </summary>
    public class frm_Religion : Form
    {
        public frm_Religion()
        {
            Text = "Religion";
        }
    }
}
