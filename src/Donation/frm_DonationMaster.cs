/*
 * Records the donation agreed for a chosen admission. The constructor adds date, amount, payment
 * mode, details and remarks fields to the Frm_Fees_Entry layout over the admission list. SaveEntry
 * requires a chosen student and a positive whole amount. It then inserts one tbl_Donation row with
 * status 1, taking the course, student, total fees and year from the chosen row, and clears the
 * text fields. A database error is shown, and the fields are left as they are.
 */
using System;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace CMS.Donation
{
    /// <summary>
    /// Donation Entry: the donation agreed for an admission (date, amount, payment mode, details
    /// and remarks) in tbl_Donation, with the admission's class, year and total fees.
    /// </summary>
    public class frm_DonationMaster : Frm_Fees_Entry
    {
        private TextBox txtRemarks;

        public frm_DonationMaster() : base("Donation Entry", AdmissionList, "&Save")
        {
            dtpTranDate = AddField(new DateTimePicker { Name = "dtpTranDate", Width = 110, Format = DateTimePickerFormat.Short }, "Date");
            txtAmount = AddField(new TextBox { Name = "txtAmount", Width = 100 }, "Amount");
            cmbPaymentMode = AddCombo("cmbPaymentMode", "Payment Mode", "SELECT [ID],[PaymentMode] FROM [tbl_PaymentMode] ORDER BY [ID]");
            txtPaymentDetails = AddField(new TextBox { Name = "txtPaymentDetails", Width = 150, MaxLength = 50 }, "Details");
            txtRemarks = AddField(new TextBox { Name = "txtRemarks", Width = 150, MaxLength = 50 }, "Remarks");
        }

        protected override void SaveEntry()
        {
            int amount;
            if (!Chose("Student"))
                return;
            // Only a positive whole number passes. '1500.50', '0' or an empty box each stop the
            // save and put the focus on the amount.
            if (!int.TryParse(txtAmount.Text.Trim(), out amount) || amount <= 0)
            {
                MessageBox.Show("Enter Donation Amount.");
                txtAmount.Focus();
                return;
            }
            try
            {
                // DonationID is a new ID from Functions.GetNewIDWithWhere. StatusID 1 is the
                // status that frm_Donation_Installment's Donations query selects on, so the new
                // donation is listed there at once. A missing payment mode is stored as NULL.
                Execute(@"INSERT INTO [tbl_Donation] ([DonationID],[DonationDate],[AdmissionID],[CourseId],[StudentId],[TotalFees],[AdmissionYear],[StatusID],[Amount],
                    [PaymentModeId],[PaymentDetails],[Remarks],[CreatedBy],[CreatedOn],[LastModifiedBy],[LastModifiedOn]) VALUES (@ID,@D,@A,@C,@S,@F,@Y,1,@Amount,@P,@PD,@R,@U,GETDATE(),@U,GETDATE())",
                    new SqlParameter("@ID", Functions.GetNewIDWithWhere("tbl_Donation", "DonationID", "")), new SqlParameter("@D", dtpTranDate.Value.Date),
                    new SqlParameter("@A", Chosen["admissionID"]), new SqlParameter("@C", Chosen["CourseID"]), new SqlParameter("@S", Chosen["StudentID"]),
                    new SqlParameter("@F", Convert.ToInt32(Chosen["TotalFees"])), new SqlParameter("@Y", Chosen["Year"]), new SqlParameter("@Amount", amount),
                    new SqlParameter("@P", cmbPaymentMode.SelectedValue ?? DBNull.Value), new SqlParameter("@PD", txtPaymentDetails.Text),
                    new SqlParameter("@R", txtRemarks.Text), new SqlParameter("@U", Statics.UserID));
            }
            catch (SqlException ex)
            {
                MessageBox.Show(ex.Message, "error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            MessageBox.Show("Data Saved Successfully.", Statics.ProjectName, MessageBoxButtons.OK, MessageBoxIcon.Information);
            // The date and payment mode keep their values for the next entry.
            txtAmount.Text = txtPaymentDetails.Text = txtRemarks.Text = "";
        }
    }
}
