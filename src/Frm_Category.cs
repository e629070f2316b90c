using System.Windows.Forms;

namespace CMS
{
    /// <summary>
    /// Category: maintain reservation categories. Bare screen until its issue makes it work.
    /// </summary>
    public class Frm_Category : Form
    {
        public Frm_Category()
        {
            Text = "Category";
        }
    }
}
