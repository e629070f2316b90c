using System.Windows.Forms;

namespace CMS.Accounts
{
    /// <summary>
    /// Account Head Wise Report: vouchers grouped by account head for a period. Bare screen until its issue makes it work.
    /// </summary>
    public class Print_Vouchers_HeadWise : Form
    {
        public Print_Vouchers_HeadWise()
        {
            Text = "Account Head Wise Report";
        }
    }
}
