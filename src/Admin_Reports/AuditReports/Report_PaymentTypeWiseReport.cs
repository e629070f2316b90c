using System.Windows.Forms;

namespace CMS.Admin_Reports.AuditReports
{
    /// <summary>
    /// Payment Type Wise Report: report of the Reports window. Bare screen until its issue makes it work.
    /// </summary>
    public class Report_PaymentTypeWiseReport : Form
    {
        public Report_PaymentTypeWiseReport()
        {
            Text = "Payment Type Wise Report";
        }
    }
}
