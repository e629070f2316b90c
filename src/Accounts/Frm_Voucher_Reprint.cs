using System;
using System.Windows.Forms;

namespace CMS.Accounts
{
    /// <summary>
    /// Voucher Reprint: choose a voucher by its number and show it again; Voucher Entry opens it on the voucher just saved.
    /// </summary>
    public class Frm_Voucher_Reprint : Frm_Report
    {
        private readonly int voucherID;

        public Frm_Voucher_Reprint() : base("Voucher Reprint")
        {
            AddCombo("@VoucherID", "Voucher No", "tbl_Acc_Voucher", "ID", "ID", " ORDER BY [ID] DESC");
            AddQuery("Voucher", VoucherReport.Vouchers(" WHERE [v].[ID]=@VoucherID"));
        }

        /// <summary>The voucher of the ID, shown as soon as the window opens.</summary>
        public Frm_Voucher_Reprint(int voucherID) : this()
        {
            this.voucherID = voucherID;
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            if (voucherID == 0)
                return;
            ((ComboBox)Controls.Find("cmbVoucherID", true)[0]).SelectedValue = voucherID;
            ((Button)Controls.Find("cmdShow", true)[0]).PerformClick();
        }
    }
}
