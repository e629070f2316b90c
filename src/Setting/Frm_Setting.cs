using System.Windows.Forms;

namespace CMS.Setting
{
    /// <summary>
    /// Setting: edit the application settings. Bare screen until its issue makes it work.
    /// </summary>
    public class Frm_Setting : Form
    {
        public Frm_Setting()
        {
            Text = "Setting";
        }
    }
}
