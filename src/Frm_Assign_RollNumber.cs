using System.Windows.Forms;

namespace CMS
{
    /// <summary>
    /// Assign Roll Number: bulk-assign roll numbers class-wise. Bare screen until its issue makes it work.
    /// </summary>
    public class Frm_Assign_RollNumber : Form
    {
        public Frm_Assign_RollNumber()
        {
            Text = "Assign Roll Number";
        }
    }
}
