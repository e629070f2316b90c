using System.Windows.Forms;

namespace CMS
{
    /// <summary>
    /// Assign GRN: bulk-assign general-register numbers. Bare screen until its issue makes it work.
    /// </summary>
    public class Frm_Assign_GRN : Form
    {
        public Frm_Assign_GRN()
        {
            Text = "Assign GRN";
        }
    }
}
