using System.Windows.Forms;

namespace CMS
{
    /// <summary>
    /// Academic Year: maintain academic years, default year, transaction date window. Bare screen until its issue makes it work.
    /// </summary>
    public class Frm_AcademicYear : Form
    {
        public Frm_AcademicYear()
        {
            Text = "Academic Year";
        }
    }
}
