using System.Windows.Forms;

namespace CMS.Z_MANUALTC
{
    /// <summary>
    /// Manual TC Count Course Wise: count of manual TCs per course. Bare screen until its issue makes it work.
    /// </summary>
    public class frm_Manual_TC_Count_CourseWise : Form
    {
        public frm_Manual_TC_Count_CourseWise()
        {
            Text = "Manual TC Count Course Wise";
        }
    }
}
