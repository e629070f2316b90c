using System.Windows.Forms;

namespace CMS.Library
{
    /// <summary>
    /// Book Register: accession register / book list. Bare screen until its issue makes it work.
    /// </summary>
    public class Frm_Book_Register : Form
    {
        public Frm_Book_Register()
        {
            Text = "Book Register";
        }
    }
}
