using System.Windows.Forms;

namespace CMS
{
    /// <summary>
    /// Reprint Receipt: find a receipt and reprint it. Bare screen until its issue makes it work.
    /// </summary>
    public class Frm_Reprint_Receipt : Form
    {
        public Frm_Reprint_Receipt()
        {
            Text = "Reprint Receipt";
        }
    }
}
