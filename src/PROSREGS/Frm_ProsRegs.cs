using System.Windows.Forms;

namespace CMS.PROSREGS
{
    /// <summary>
    /// Prospectus And Registration: sell prospectus / collect registration fee; print receipt. Bare screen until its issue makes it work.
    /// </summary>
    public class Frm_ProsRegs : Form
    {
        public Frm_ProsRegs()
        {
            Text = "Prospectus And Registration";
        }
    }
}
