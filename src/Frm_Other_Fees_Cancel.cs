using System;
using System.Windows.Forms;

namespace CMS
{
    /// <summary>
    /// Other Fees Cancellation: after a confirmation, one live receipt of any type but admission
    /// becomes cancelled (2), with a tbl_TransactionLog row and the remark.
    /// </summary>
    public class Frm_Other_Fees_Cancel : Frm_Fees_Entry
    {
        private TextBox txtRemarks;

        public Frm_Other_Fees_Cancel() : base("Other Fees Cancellation", ReceiptList
            + "[m].[TranTypeID]<>1 AND ([m].[TranTypeNo]=@Number OR [s].[firstname]+' '+[s].[lastname] LIKE @Search)", "Cancel &Receipt")
        {
            txtRemarks = AddField(new TextBox { Name = "txtRemarks", Width = 300, MaxLength = 100 }, "Remarks");
        }

        protected override void SaveEntry()
        {
            if (Chose("Receipt"))
                Cancel("Do you want to cancel receipt " + Chosen["Receipt No"] + "?", "Receipt Cancelled.",
                    () => CancelReceipt(Convert.ToInt32(Chosen["transactionID"]), txtRemarks.Text.Trim()));
        }
    }
}
