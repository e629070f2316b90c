using System.Windows.Forms;

namespace CMS.Certificate.Presenty
{
    /// <summary>
    /// Reprint Bonafide Attendance Certificate: reprint a bonafide-cum-attendance certificate. Bare screen until its issue makes it work.
    /// </summary>
    public class Frm_BonafiedPresentyReprint : Form
    {
        public Frm_BonafiedPresentyReprint()
        {
            Text = "Reprint Bonafide Attendance Certificate";
        }
    }
}
