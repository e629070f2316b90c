using System.Windows.Forms;

namespace CMS.TC.MIGRATION
{
    /// <summary>
    /// Migration Certificate: print migration certificate for a student with a TC. Bare screen until its issue makes it work.
    /// </summary>
    public class Frm_MigrationCertificate : Form
    {
        public Frm_MigrationCertificate()
        {
            Text = "Migration Certificate";
        }
    }
}
