using System.Windows.Forms;

namespace CMS.Reports
{
    /// <summary>
    /// Section Wise Daily Cash Report: daily cash, section-wise. Bare screen until its issue makes it work.
    /// </summary>
    public class Print_SectionWise_Daily_Cash_Report : Form
    {
        public Print_SectionWise_Daily_Cash_Report()
        {
            Text = "Section Wise Daily Cash Report";
        }
    }
}
