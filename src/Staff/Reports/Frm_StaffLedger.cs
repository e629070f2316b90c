using System.Windows.Forms;

namespace CMS.Staff.Reports
{
    /// <summary>
    /// Staff Ledger: per-staff salary ledger. Bare screen until its issue makes it work.
    /// </summary>
    public class Frm_StaffLedger : Form
    {
        public Frm_StaffLedger()
        {
            Text = "Staff Ledger";
        }
    }
}
