using System.Windows.Forms;

namespace CMS.School_Bus
{
    /// <summary>
    /// School Bus Fees Head: bus fee heads/amounts. Bare screen until its issue makes it work.
    /// </summary>
    public class Frm_SchoolBus_Fees_Head : Form
    {
        public Frm_SchoolBus_Fees_Head()
        {
            Text = "School Bus Fees Head";
        }
    }
}
