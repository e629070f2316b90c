using System.Windows.Forms;

namespace CMS.School_Bus
{
    /// <summary>
    /// School Bus Balance Fees Class Wise: report of the Reports window. Bare screen until its issue makes it work.
    /// </summary>
    public class PrintSchoolBusFeesBalance : Form
    {
        public PrintSchoolBusFeesBalance()
        {
            Text = "School Bus Balance Fees Class Wise";
        }
    }
}
