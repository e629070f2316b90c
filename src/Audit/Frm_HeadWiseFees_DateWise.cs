using System.Windows.Forms;

namespace CMS.Audit
{
    /// <summary>
    /// Head Wise Report: head-wise fees in a date range. Bare screen until its issue makes it work.
    /// </summary>
    public class Frm_HeadWiseFees_DateWise : Form
    {
        public Frm_HeadWiseFees_DateWise()
        {
            Text = "Head Wise Report";
        }
    }
}
