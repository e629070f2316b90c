using System.Windows.Forms;

namespace CMS.Reports.Audit
{
    /// <summary>
    /// Section Wise And Head Wise Report: report of the Reports window. Bare screen until its issue makes it work.
    /// </summary>
    public class Frm_SectionWise_HeadWise : Form
    {
        public Frm_SectionWise_HeadWise()
        {
            Text = "Section Wise And Head Wise Report";
        }
    }
}
