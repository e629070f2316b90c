using System.Windows.Forms;

namespace CMS.SMS
{
    /// <summary>
    /// Staff SMS: SMS to staff. Bare screen until its issue makes it work.
    /// </summary>
    public class FrmStaffSMS : Form
    {
        public FrmStaffSMS()
        {
            Text = "Staff SMS";
        }
    }
}
