using System.Windows.Forms;

namespace CMS.Sections
{
    /// <summary>
    /// Sections: maintain sections. Bare screen until its issue makes it work.
    /// </summary>
    public class Frm_Sections : Form
    {
        public Frm_Sections()
        {
            Text = "Sections";
        }
    }
}
