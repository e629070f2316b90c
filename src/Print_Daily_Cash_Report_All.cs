using System.Windows.Forms;

namespace CMS
{
    /// <summary>
    /// Daily Cash Report All: daily cash collection, all users, for a date. Bare screen until its issue makes it work.
    /// </summary>
    public class Print_Daily_Cash_Report_All : Form
    {
        public Print_Daily_Cash_Report_All()
        {
            Text = "Daily Cash Report All";
        }
    }
}
