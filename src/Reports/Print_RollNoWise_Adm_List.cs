using System.Windows.Forms;

namespace CMS.Reports
{
    /// <summary>
    /// Roll No. Wise Admission List: report of the Reports window. Bare screen until its issue makes it work.
    /// </summary>
    public class Print_RollNoWise_Adm_List : Form
    {
        public Print_RollNoWise_Adm_List()
        {
            Text = "Roll No. Wise Admission List";
        }
    }
}
