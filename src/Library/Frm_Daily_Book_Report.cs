using System.Windows.Forms;

namespace CMS.Library
{
    /// <summary>
    /// Library Daily Report: daily issue/return report. Bare screen until its issue makes it work.
    /// </summary>
    public class Frm_Daily_Book_Report : Form
    {
        public Frm_Daily_Book_Report()
        {
            Text = "Library Daily Report";
        }
    }
}
