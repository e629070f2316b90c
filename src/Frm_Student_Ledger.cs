using System.Windows.Forms;

namespace CMS
{
    /// <summary>
    /// Student Ledger: per-student ledger: fees charged, paid, balance. Bare screen until its issue makes it work.
    /// </summary>
    public class Frm_Student_Ledger : Form
    {
        public Frm_Student_Ledger()
        {
            Text = "Student Ledger";
        }
    }
}
