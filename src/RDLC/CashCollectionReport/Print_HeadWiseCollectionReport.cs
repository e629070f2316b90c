using System.Windows.Forms;

namespace CMS.RDLC.CashCollectionReport
{
    /// <summary>
    /// Head Wise Collection Report: report of the Reports window. Bare screen until its issue makes it work.
    /// </summary>
    public class Print_HeadWiseCollectionReport : Form
    {
        public Print_HeadWiseCollectionReport()
        {
            Text = "Head Wise Collection Report";
        }
    }
}
