using System.Windows.Forms;

namespace CMS.Reports
{
    /// <summary>
    /// Cash Collection In Date Range: report of the Reports window. Bare screen until its issue makes it work.
    /// </summary>
    public class Print_All_Cash_Report : Form
    {
        public Print_All_Cash_Report()
        {
            Text = "Cash Collection In Date Range";
        }
    }
}
