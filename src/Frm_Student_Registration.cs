using System.Windows.Forms;

namespace CMS
{
    /// <summary>
    /// Student Registration: pre-admission student registration form. Bare screen until its issue makes it work.
    /// </summary>
    public class Frm_Student_Registration : Form
    {
        public Frm_Student_Registration()
        {
            Text = "Student Registration";
        }
    }
}
