using System.Windows.Forms;

namespace CMS.Library
{
    /// <summary>
    /// Book Master: maintain library books. Bare screen until its issue makes it work.
    /// </summary>
    public class Frm_Book_Master : Form
    {
        public Frm_Book_Master()
        {
            Text = "Book Master";
        }
    }
}
