using System.Windows.Forms;

namespace CMS.Library.BookCategory
{
    /// <summary>
    /// Book Category: maintain book categories. Bare screen until its issue makes it work.
    /// </summary>
    public class Frm_Book_Category : Form
    {
        public Frm_Book_Category()
        {
            Text = "Book Category";
        }
    }
}
