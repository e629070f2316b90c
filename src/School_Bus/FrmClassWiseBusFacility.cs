using System.Windows.Forms;

namespace CMS.School_Bus
{
    /// <summary>
    /// School Bus Register: report of the Reports window. Bare screen until its issue makes it work.
    /// </summary>
    public class FrmClassWiseBusFacility : Form
    {
        public FrmClassWiseBusFacility()
        {
            Text = "School Bus Register";
        }
    }
}
