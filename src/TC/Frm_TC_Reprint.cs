using System.Windows.Forms;

namespace CMS.TC
{
    /// <summary>
    /// Reprint TC: reprint an issued TC. Bare screen until its issue makes it work.
    /// </summary>
    public class Frm_TC_Reprint : Form
    {
        public Frm_TC_Reprint()
        {
            Text = "Reprint TC";
        }
    }
}
