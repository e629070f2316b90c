using System.Windows.Forms;

namespace CMS.DATA_ENTRY
{
    /// <summary>
    /// Data Entry Student: back-data entry of students without fee receipts. Bare screen until its issue makes it work.
    /// </summary>
    public class Frm_DataEntry_Student : Form
    {
        public Frm_DataEntry_Student()
        {
            Text = "Data Entry Student";
        }
    }
}
