using System.Drawing;
using System.Windows.Forms;

namespace CMS
{
    /// <summary>
    /// The admission receipt of Statics.Transaction_ID, shown in the receipt format that the
    /// ReceiptFormat setting names (Format01 or Format02).
    /// </summary>
    public class Print_Admission_Receipt : Form
    {
        public Print_Admission_Receipt()
        {
            Form receipt = Statics.ReceiptFormat == "Format02" ? (Form)new RECEIPT_FORAMT.Format02.Format02() : new RECEIPT_FORAMT.Format01.Format01();
            Text = receipt.Text;
            ClientSize = new Size(800, 600);
            StartPosition = FormStartPosition.CenterScreen;
            receipt.TopLevel = false;
            receipt.FormBorderStyle = FormBorderStyle.None;
            receipt.Dock = DockStyle.Fill;
            Controls.Add(receipt);
            receipt.Show();
        }
    }
}
