using System.Windows.Forms;

namespace CMS.School_Bus
{
    /// <summary>
    /// School Bus Fees Installment: collect bus-fee installment; print receipt. Bare screen until its issue makes it work.
    /// </summary>
    public class FrmSchoolBusFeesInstallment : Form
    {
        public FrmSchoolBusFeesInstallment()
        {
            Text = "School Bus Fees Installment";
        }
    }
}
