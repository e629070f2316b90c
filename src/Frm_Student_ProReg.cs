using System.Windows.Forms;

namespace CMS
{
    /// <summary>
    /// Prospectus And Miscellaneous Fees: prospectus and misc fees for a student. Bare screen until its issue makes it work.
    /// </summary>
    public class Frm_Student_ProReg : Form
    {
        public Frm_Student_ProReg()
        {
            Text = "Prospectus And Miscellaneous Fees";
        }
    }
}
