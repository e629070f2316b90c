using System.Windows.Forms;

namespace CMS
{
    /// <summary>
    /// Fees Head Master: read-only display of defined fee structures. Bare screen until its issue makes it work.
    /// </summary>
    public class Frm_Fees_Head_Master_Display : Form
    {
        public Frm_Fees_Head_Master_Display()
        {
            Text = "Fees Head Master";
        }
    }
}
