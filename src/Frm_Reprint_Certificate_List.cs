using System.Windows.Forms;

namespace CMS
{
    /// <summary>
    /// Reprint Bonafide Certificate: list issued bonafide certificates; reprint one. Bare screen until its issue makes it work.
    /// </summary>
    public class Frm_Reprint_Certificate_List : Form
    {
        public Frm_Reprint_Certificate_List()
        {
            Text = "Reprint Bonafide Certificate";
        }
    }
}
