using System.Windows.Forms;

namespace CMS.Reports.AdmissionFees_Yearly_Summary
{
    /// <summary>
    /// Admission Fees Yearly Summary: year-wise admission fees charged/collected/balance. Bare screen until its issue makes it work.
    /// </summary>
    public class Print_AdmissionFees_Yearly_Summary : Form
    {
        public Print_AdmissionFees_Yearly_Summary()
        {
            Text = "Admission Fees Yearly Summary";
        }
    }
}
