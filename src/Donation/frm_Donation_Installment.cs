/*
 * Takes payments against donations recorded in tbl_Donation. The base Frm_Fees_Entry lists live
 * donations through the Donations query. OnChosen lists the chosen donation's receipts and sets
 * Balance to its amount minus its live receipts. SaveEntry checks the choice and the payment,
 * writes a receipt header and one detail line, offers to print the receipt, then reloads the list
 * and clears the balance. Donations and Receipts are shared SQL prefixes that each screen
 * completes with its own condition.
 */
using System;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;
using Microsoft.Reporting.WinForms;

namespace CMS.Donation
{
    /// <summary>
    /// Donation Installment: a payment against an agreed donation, at most its balance, saved as a
    /// receipt (TranTypeID 7) in tbl_DonationMaster with its line in tbl_DonationDetail; the
    /// donation's receipts are listed and the new one shown.
    /// </summary>
    public class frm_Donation_Installment : Frm_Fees_Entry
    {
        /// <summary>The live donations with the student, amount agreed, paid (live receipts) and balance; the screens add a WHERE.</summary>
        internal const string Donations = @"SELECT *,[Amount]-[Paid] AS [Balance] FROM (SELECT [d].[DonationID],[d].[AdmissionID] AS [admissionID],[a].[GRN],
            [s].[firstname]+' '+[s].[middlename]+' '+[s].[lastname] AS [Student],[c].[coursename] AS [Course],[d].[AdmissionYear] AS [Year],[d].[DonationDate] AS [Date],
            [d].[Amount],ISNULL((SELECT SUM([m].[TotalCredit]) FROM [tbl_DonationMaster] [m] WHERE [m].[DonationID]=[d].[DonationID] AND [m].[TransactionStatus]=1),0) AS [Paid],
            [d].[Remarks],[d].[StudentId] AS [StudentID],[d].[CourseId] AS [CourseID]
            FROM [tbl_Donation] [d] INNER JOIN [tbl_Student] [s] ON [s].[studentID]=[d].[StudentId] LEFT JOIN [tbl_Admission] [a] ON [a].[admissionID]=[d].[AdmissionID]
            LEFT JOIN [tbl_Course] [c] ON [c].[courseid]=[d].[CourseId] WHERE [d].[StatusID]=1) [x] ";

        /// <summary>The live donation receipts; the screens add their condition after the trailing AND.</summary>
        internal const string Receipts = @"SELECT [m].[TranIni]+'-'+CAST([m].[TranTypeNo] AS nvarchar(10)) AS [Receipt No],[m].[trandate] AS [Date],
            [s].[firstname]+' '+[s].[middlename]+' '+[s].[lastname] AS [Student],[c].[coursename] AS [Course],[m].[TotalCredit] AS [Amount],
            [m].[TotalDebit]-[m].[TotalCredit] AS [Balance],[m].[PaymentMode],[m].[PaymentDetails]
            FROM [tbl_DonationMaster] [m] LEFT JOIN [tbl_Student] [s] ON [s].[studentID]=[m].[studentID] LEFT JOIN [tbl_Course] [c] ON [c].[courseid]=[m].[CourseId]
            WHERE [m].[TransactionStatus]=1 AND ";

        /// <summary>
        /// The WHERE is applied to the outer derived table [x], so it can use the aliases Student
        /// and GRN. The search text is matched against the name with LIKE, and as a number against
        /// GRN or admission ID.
        /// </summary>
        public frm_Donation_Installment() : base("Donation Installment", Donations + "WHERE [Student] LIKE @Search OR [GRN]=@Number OR [admissionID]=@Number", "&Save")
        {
            AddPayment(false);
        }

        /// <summary>The donation's receipts; its balance is what may be paid.</summary>
        protected override void OnChosen()
        {
            // Receipts ends in 'AND ', so this donation filter completes its WHERE. The receipts
            // are listed in TransactionID order.
            gridFeesHead.DataSource = Table(Receipts + "[m].[DonationID]=@D ORDER BY [m].[TransactionID]", new SqlParameter("@D", Chosen["DonationID"]));
            // Balance is Amount minus Paid, and Paid sums TotalCredit over live receipts only
            // (TransactionStatus 1). For example, a 10000 donation with receipts of 3000 and 2000
            // leaves 5000.
            Balance = Convert.ToDecimal(Chosen["Balance"]);
            ShowBalance();
        }

        protected override void SaveEntry()
        {
            if (!Chose("Donation") || !PaymentOK())
                return;
            // The ID is taken before the insert, so the header and the detail line share it and
            // ShowReceipt can find the receipt afterwards.
            int id = Functions.GetNewIDWithWhere("tbl_DonationMaster", "TransactionID", "");
            try
            {
                // The header is an INSERT…SELECT from tbl_TranType row 7, which supplies TranIni;
                // without that row nothing is inserted. TranTypeNo is the highest number used for
                // type 7 plus one, so receipts 1 to 41 give 42. TotalDebit is the balance before
                // the payment and TotalCredit the payment, so Receipts' Balance shows what remains
                // (5000 − 2000 = 3000). The detail line uses head master 0 and the lowest head
                // type of transaction type 7, or 0 if there is none.
                Execute(@"INSERT INTO [tbl_DonationMaster] ([TransactionID],[DonationID],[TranTypeID],[TranTypeNo],[TranIni],[studentID],[AdmissionID],[CourseId],[trandate],
                    [TotalDebit],[TotalCredit],[PaymentMode],[PaymentModeID],[PaymentDetails],[TransactionStatus],[AcademicYear],[User_ID],[DateModified],[CreatedBy],[CreatedOn],
                    [SystemName],[SystemMacAddress]) SELECT @T,@D,7,(SELECT ISNULL(MAX([TranTypeNo]),0)+1 FROM [tbl_DonationMaster] WHERE [TranTypeID]=7),[TranIni],@S,@A,@C,@Date,
                    @Debit,@Credit,@Mode,@ModeID,@Details,1,@Year,@U,GETDATE(),@U,GETDATE(),@SN,@Mac FROM [tbl_TranType] WHERE [TranTypeID]=7;
                    INSERT INTO [tbl_DonationDetail] ([TransactionID],[FeesHeadMasterID],[FeesHeadTypeID],[FeesHeadAmount],[User_ID],[DateModified],[Status])
                    SELECT @T,0,ISNULL(MIN([FeesHeadTypeID]),0),@Credit,@U,GETDATE(),1 FROM [tbl_FeesHeadType] WHERE [TranTypeID]=7",
                    new SqlParameter("@T", id), new SqlParameter("@D", Chosen["DonationID"]), new SqlParameter("@S", Chosen["StudentID"]),
                    new SqlParameter("@A", Chosen["admissionID"]), new SqlParameter("@C", Chosen["CourseID"]), new SqlParameter("@Date", dtpTranDate.Value.Date),
                    new SqlParameter("@Debit", Balance), new SqlParameter("@Credit", Convert.ToDecimal(txtAmount.Text)), new SqlParameter("@Mode", cmbPaymentMode.Text),
                    new SqlParameter("@ModeID", cmbPaymentMode.SelectedValue), new SqlParameter("@Details", txtPaymentDetails.Text),
                    new SqlParameter("@Year", Statics.AcademicYear), new SqlParameter("@U", Statics.UserID),
                    new SqlParameter("@SN", Statics.SystemName), new SqlParameter("@Mac", Statics.SystemMacAddress));
            }
            catch (SqlException ex)
            {
                MessageBox.Show(ex.Message, "error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }
            MessageBox.Show("Data Saved Successfully.", Statics.ProjectName, MessageBoxButtons.OK, MessageBoxIcon.Information);
            // Printing is offered only after a successful insert, and the receipt is looked up by
            // the same TransactionID.
            if (MessageBox.Show("Do you want to print receipt?", "Print", MessageBoxButtons.YesNo) == DialogResult.Yes)
                ShowReceipt(id);
            txtAmount.Text = txtPaymentDetails.Text = "";
            // List() reloads the donations, whose Paid and Balance now count this receipt. The
            // receipt grid and Balance are then reset to empty and zero.
            List();
            gridFeesHead.DataSource = null;
            Balance = 0;
            ShowBalance();
        }

        /// <summary>The donation receipt in the report viewer.</summary>
        private static void ShowReceipt(int transactionId)
        {
            // Builds a modal window on each call, and the using block disposes it once the dialog
            // closes.
            using (Form receipt = new Form { Text = "Donation Receipt", ClientSize = new Size(800, 400), StartPosition = FormStartPosition.CenterScreen })
            {
                ReportViewer viewer = new ReportViewer { Name = "reportViewer1", Dock = DockStyle.Fill };
                // The data is the one receipt, read through the same Receipts query the grid uses,
                // so only a receipt with TransactionStatus 1 is found.
                viewer.LocalReport.DataSources.Add(new ReportDataSource { Name = "DonationReceipt", Value = Table(Receipts + "[m].[TransactionID]=@T", new SqlParameter("@T", transactionId)) });
                receipt.Controls.Add(viewer);
                viewer.RefreshReport();
                receipt.ShowDialog();
            }
        }
    }
}
