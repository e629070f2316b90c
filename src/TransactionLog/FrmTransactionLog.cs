using System.Windows.Forms;

namespace CMS.TransactionLog
{
    /// <summary>
    /// Transaction Log: audit log of edited/cancelled receipts. Bare screen until its issue makes it work.
    /// </summary>
    public class FrmTransactionLog : Form
    {
        public FrmTransactionLog()
        {
            Text = "Transaction Log";
        }
    }
}
