using System.Windows.Forms;

namespace CMS.Reports
{
    /// <summary>
    /// Simple Cash Collection: report of the Reports window. Bare screen until its issue makes it work.
    /// </summary>
    public class Print_All_Cash_Report_Simple : Form
    {
        public Print_All_Cash_Report_Simple()
        {
            Text = "Simple Cash Collection";
        }
    }
}
