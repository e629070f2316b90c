using System.Windows.Forms;

namespace CMS.TermsAndCondition
{
    /// <summary>
    /// Terms And Conditions: show licence terms. Bare screen until its issue makes it work.
    /// </summary>
    public class Frm_TermsAndConditions : Form
    {
        public Frm_TermsAndConditions()
        {
            Text = "Terms And Conditions";
        }
    }
}
