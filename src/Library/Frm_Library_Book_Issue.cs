using System.Windows.Forms;

namespace CMS.Library
{
    /// <summary>
    /// Book Issue: issue/return books. Bare screen until its issue makes it work.
    /// </summary>
    public class Frm_Library_Book_Issue : Form
    {
        public Frm_Library_Book_Issue()
        {
            Text = "Book Issue";
        }
    }
}
