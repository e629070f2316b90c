using System.Windows.Forms;

namespace CMS.PROSREGS
{
    /// <summary>
    /// Outside Student Report: prospectus and registration fees from outside (non-admitted) students. Bare screen until its issue makes it work.
    /// </summary>
    public class Print_Prospectus_Fees : Form
    {
        public Print_Prospectus_Fees()
        {
            Text = "Outside Student Report";
        }
    }
}
