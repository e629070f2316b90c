using System.Windows.Forms;

namespace CMS.SMS
{
    /// <summary>
    /// SMS Admission Fees Balance: SMS parents about admission-fee balance. Bare screen until its issue makes it work.
    /// </summary>
    public class FrmAdmissionFeesBalance : Form
    {
        public FrmAdmissionFeesBalance()
        {
            Text = "SMS Admission Fees Balance";
        }
    }
}
