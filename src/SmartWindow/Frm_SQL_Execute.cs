using System.Windows.Forms;

namespace CMS.SmartWindow
{
    /// <summary>
    /// SQL Execute: run ad-hoc SQL on DBX. Bare screen until its issue makes it work.
    /// </summary>
    public class Frm_SQL_Execute : Form
    {
        public Frm_SQL_Execute()
        {
            Text = "SQL Execute";
        }
    }
}
