using System.Windows.Forms;

namespace CMS.Reports.Audit
{
    /// <summary>
    /// Section Wise Summary: report of the Reports window. Bare screen until its issue makes it work.
    /// </summary>
    public class Frm_SectionWiseSummary : Form
    {
        public Frm_SectionWiseSummary()
        {
            Text = "Section Wise Summary";
        }
    }
}
