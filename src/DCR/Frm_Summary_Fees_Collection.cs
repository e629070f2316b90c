using System.Windows.Forms;

namespace CMS.DCR
{
    /// <summary>
    /// Summary Fees Collection: report of the Reports window. Bare screen until its issue makes it work.
    /// </summary>
    public class Frm_Summary_Fees_Collection : Form
    {
        public Frm_Summary_Fees_Collection()
        {
            Text = "Summary Fees Collection";
        }
    }
}
