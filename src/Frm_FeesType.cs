using System.Windows.Forms;

namespace CMS
{
    /// <summary>
    /// Fees Type: maintain fee types (code of up to 4 characters and description). Bare screen until its issue makes it work.
    /// </summary>
    public class Frm_FeesType : Form
    {
        public Frm_FeesType()
        {
            Text = "Fees Type";
        }
    }
}
