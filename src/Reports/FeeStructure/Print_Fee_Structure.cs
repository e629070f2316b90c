using System.Windows.Forms;

namespace CMS.Reports.FeeStructure
{
    /// <summary>
    /// Admission Fee Structure: report of the Reports window. Bare screen until its issue makes it work.
    /// </summary>
    public class Print_Fee_Structure : Form
    {
        public Print_Fee_Structure()
        {
            Text = "Admission Fee Structure";
        }
    }
}
