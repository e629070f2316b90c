using System.Windows.Forms;

namespace CMS.TC
{
    /// <summary>
    /// Printed TC All: list of all issued/printed TCs. Bare screen until its issue makes it work.
    /// </summary>
    public class Frm_PrintedTCAll : Form
    {
        public Frm_PrintedTCAll()
        {
            Text = "Printed TC All";
        }
    }
}
