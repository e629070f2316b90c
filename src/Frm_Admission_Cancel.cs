/*
 * Cancels one chosen admission: after Chose picks it, the work is handed to Cancel as a callback
 * together with the question and the done message. The callback builds a ClsAdmission with status
 * 2 and the trimmed remark, and passes it to AdmissionStatusChange. It then looks up the
 * admission's receipts and hands each one to CancelReceipt with the same remark.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace CMS
{
    /// <summary>
    /// Admission Cancel: after a confirmation, an admission's status becomes cancelled (2) and
    /// its live admission receipts cancelled, each with a tbl_TransactionLog row and the remark.
    /// </summary>
    public class Frm_Admission_Cancel : Frm_Fees_Entry
    {
        private TextBox txtRemarks;

        public Frm_Admission_Cancel() : base("Admission Cancel", AdmissionList, "Cancel &Admission")
        {
            txtRemarks = AddField(new TextBox { Name = "txtRemarks", Width = 300, MaxLength = 100 }, "Remarks");
        }

        protected override void SaveEntry()
        {
            // When Chose returns false, the method stops before anything is written, and Chosen is
            // never read.
            if (!Chose("Admission"))
                return;
            Cancel("Do you want to cancel the admission of " + Chosen["Student"] + "?", "Admission Cancelled.", () =>
            {
                ClsAdmission A = new ClsAdmission();
                A.AdmissionID = Convert.ToInt32(Chosen["admissionID"]);
                A.StatusID = 2;
                A.LastModifiedBy = Statics.UserID;
                A.LastModifiedOn = Statics.GetServerDate;
                A.SystemName = Statics.SystemName;
                A.SystemMacAddress = Statics.SystemMacAddress;
                // The trimmed remark is kept as ChangeNotes, and the loop below passes it on, so
                // the admission and its receipts carry the same text.
                A.ChangeNotes = txtRemarks.Text.Trim();
                A.AdmissionStatusChange(A, 2);
                // This runs after the status change and picks only TranTypeID 1 rows still at
                // TransactionStatus 1. Receipts already cancelled are skipped, and an admission
                // with no live receipt leaves the loop empty.
                foreach (DataRow r in Table("SELECT [transactionID] FROM [tbl_TransactionMaster] WHERE [AdmissionID]=@A AND [TranTypeID]=1 AND [TransactionStatus]=1",
                    new SqlParameter("@A", A.AdmissionID)).Rows)
                    CancelReceipt(Convert.ToInt32(r[0]), A.ChangeNotes);
            });
        }
    }
}
