using System.Windows.Forms;

namespace CMS.School_Bus
{
    /// <summary>
    /// School Bus Balance Fees All: report of the Reports window. Bare screen until its issue makes it work.
    /// </summary>
    public class PrintSchoolBusFeesBalanceAll : Form
    {
        public PrintSchoolBusFeesBalanceAll()
        {
            Text = "School Bus Balance Fees All";
        }
    }
}
