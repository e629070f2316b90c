using System.Windows.Forms;

namespace CMS.RDLC.CashCollectionReport
{
    /// <summary>
    /// Date Wise and Class Wise Collection: report of the Reports window. Bare screen until its issue makes it work.
    /// </summary>
    public class Print_DateWise_ClassWise_Collection : Form
    {
        public Print_DateWise_ClassWise_Collection()
        {
            Text = "Date Wise & Class Wise Collection";
        }
    }
}
