using System.Windows.Forms;

namespace CMS.Setting
{
    /// <summary>
    /// Closing: period closing: limit the allowed entry dates. Bare screen until its issue makes it work.
    /// </summary>
    public class frm_Closing : Form
    {
        public frm_Closing()
        {
            Text = "Closing";
        }
    }
}
