using System.Windows.Forms;

namespace CMS.DCR
{
    /// <summary>
    /// Daily Cash Report: report of the Reports window. Bare screen until its issue makes it work.
    /// </summary>
    public class Frm_DCR : Form
    {
        public Frm_DCR()
        {
            Text = "Daily Cash Report";
        }
    }
}
