using System.Windows.Forms;

namespace CMS.PROSREGS
{
    /// <summary>
    /// Outside Student Report Detail: prospectus and registration fees from outside students, receipt and head wise. Bare screen until its issue makes it work.
    /// </summary>
    public class Print_Prospectus_Fees_Details : Form
    {
        public Print_Prospectus_Fees_Details()
        {
            Text = "Outside Student Report Detail";
        }
    }
}
