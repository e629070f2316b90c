using System.Windows.Forms;

namespace CMS.RDLC.CancelReport
{
    /// <summary>
    /// Cancelled Receipt Report: report of the Reports window. Bare screen until its issue makes it work.
    /// </summary>
    public class Frm_Receipt_Cancel_Report : Form
    {
        public Frm_Receipt_Cancel_Report()
        {
            Text = "Cancelled Receipt Report";
        }
    }
}
