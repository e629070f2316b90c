using System.Windows.Forms;

namespace CMS.Library
{
    /// <summary>
    /// Date Wise Book Issue: date-wise book-issue report. Bare screen until its issue makes it work.
    /// </summary>
    public class Print_Library_Datewise : Form
    {
        public Print_Library_Datewise()
        {
            Text = "Date Wise Book Issue";
        }
    }
}
