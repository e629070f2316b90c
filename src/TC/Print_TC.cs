using System.Windows.Forms;

namespace CMS.TC
{
    /// <summary>
    /// Transfer Certificate: print a transfer certificate. Bare screen until its issue makes it work.
    /// </summary>
    public class Print_TC : Form
    {
        public Print_TC()
        {
            Text = "Transfer Certificate";
        }
    }
}
