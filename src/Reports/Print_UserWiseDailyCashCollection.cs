using System.Windows.Forms;

namespace CMS.Reports
{
    /// <summary>
    /// User Wise Daily Cash Collection: report of the Reports window. Bare screen until its issue makes it work.
    /// </summary>
    public class Print_UserWiseDailyCashCollection : Form
    {
        public Print_UserWiseDailyCashCollection()
        {
            Text = "User Wise Daily Cash Collection";
        }
    }
}
