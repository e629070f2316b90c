using System.Windows.Forms;

namespace CMS
{
    /// <summary>
    /// Fees Master: fee structure: head amounts per course, fee type and year. Bare screen until its issue makes it work.
    /// </summary>
    public class Frm_Fees_Master : Form
    {
        public Frm_Fees_Master()
        {
            Text = "Fees Master";
        }
    }
}
