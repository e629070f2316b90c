using System.Windows.Forms;

namespace CMS.UserLog
{
    /// <summary>
    /// User Log: login/logout history. Bare screen until its issue makes it work.
    /// </summary>
    public class FrmUserLog : Form
    {
        public FrmUserLog()
        {
            Text = "User Log";
        }
    }
}
