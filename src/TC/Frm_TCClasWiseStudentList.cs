using System.Windows.Forms;

namespace CMS.TC
{
    /// <summary>
    /// TC Class Wise Student List: class-wise student list; select student and generate TC. Bare screen until its issue makes it work.
    /// </summary>
    public class Frm_TCClasWiseStudentList : Form
    {
        public Frm_TCClasWiseStudentList()
        {
            Text = "TC Class Wise Student List";
        }
    }
}
