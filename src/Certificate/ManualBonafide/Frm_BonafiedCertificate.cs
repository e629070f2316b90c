using System.Windows.Forms;

namespace CMS.Certificate.ManualBonafide
{
    /// <summary>
    /// Manual Bonafide Certificate: create and print bonafide for a typed-in name. Bare screen until its issue makes it work.
    /// </summary>
    public class Frm_BonafiedCertificate : Form
    {
        public Frm_BonafiedCertificate()
        {
            Text = "Manual Bonafide Certificate";
        }
    }
}
