using System.Windows.Forms;

namespace CMS.ScholarshipEntries
{
    /// <summary>
    /// Scholarship Entries: scholarship applied/sanctioned per admission. Bare screen until its issue makes it work.
    /// </summary>
    public class Frm_Scholarship_Entries : Form
    {
        public Frm_Scholarship_Entries()
        {
            Text = "Scholarship Entries";
        }
    }
}
