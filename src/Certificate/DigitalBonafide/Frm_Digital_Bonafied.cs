using System.Windows.Forms;

namespace CMS.Certificate.DigitalBonafide
{
    /// <summary>
    /// Digital Bonafide Certificate: issue and print bonafide for an admitted student. Bare screen until its issue makes it work.
    /// </summary>
    public class Frm_Digital_Bonafied : Form
    {
        public Frm_Digital_Bonafied()
        {
            Text = "Digital Bonafide Certificate";
        }
    }
}
