using System.Windows.Forms;

namespace CMS.Division
{
    /// <summary>
    /// Assign Division: bulk-assign divisions class-wise. Bare screen until its issue makes it work.
    /// </summary>
    public class Frm_Assign_Division : Form
    {
        public Frm_Assign_Division()
        {
            Text = "Assign Division";
        }
    }
}
