using System.Windows.Forms;

namespace CMS.Reports
{
    /// <summary>
    /// User Wise Cash Without Student: report of the Reports window. Bare screen until its issue makes it work.
    /// </summary>
    public class Print_UserWiseDailyCashCollectionWithoutStudent : Form
    {
        public Print_UserWiseDailyCashCollectionWithoutStudent()
        {
            Text = "User Wise Cash Without Student";
        }
    }
}
