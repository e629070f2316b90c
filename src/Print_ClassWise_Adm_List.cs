using System.Windows.Forms;

namespace CMS
{
    /// <summary>
    /// Class Wise Admission List: report of the Reports window. Bare screen until its issue makes it work.
    /// </summary>
    public class Print_ClassWise_Adm_List : Form
    {
        public Print_ClassWise_Adm_List()
        {
            Text = "Class Wise Admission List";
        }
    }
}
