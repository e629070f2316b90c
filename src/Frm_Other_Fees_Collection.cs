using System.Windows.Forms;

namespace CMS
{
    /// <summary>
    /// Other Fees Collection: collect exam/other fees; print receipt. Bare screen until its issue makes it work.
    /// </summary>
    public class Frm_Other_Fees_Collection : Form
    {
        public Frm_Other_Fees_Collection()
        {
            Text = "Other Fees Collection";
        }
    }
}
