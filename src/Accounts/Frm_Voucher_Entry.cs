/*
 * Takes one payment voucher from a form and saves it. Load fills the four drop-downs from their
 * lookup tables, and typing an amount keeps the in-words box in step. Save checks the account and
 * amount, asks Functions.GetNewIDWithWhere for the voucher number, fills a ClsAccountsVoucher and
 * inserts it. Only after a successful insert does it open Frm_Voucher_Reprint for that number and
 * clear the form for the next voucher.
 */
using System;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;

namespace CMS.Accounts
{
    /// <summary>
    /// Voucher Entry: a payment voucher (date, account, head, section, paid for, amount and its
    /// words, payment mode and details, remarks) saved pending through ClsAccountsVoucher under the
    /// next voucher number, then shown as a printable voucher.
    /// </summary>
    public class Frm_Voucher_Entry : Form
    {
        private TableLayoutPanel panelFields;
        private DateTimePicker dtpVoucherDate;
        private ComboBox cmbAccountID;
        private ComboBox cmbAccountHeadID;
        private ComboBox cmbSectionID;
        private TextBox txtPaidFor;
        private TextBox txtAmount;
        private TextBox txtAmountInWords;
        private ComboBox cmbPaymentModeID;
        private TextBox txtPaymentDetails;
        private TextBox txtRemarks;
        private Button cmdSave;
        private Button cmdClose;

        public Frm_Voucher_Entry()
        {
            InitializeComponent();
        }

        private void Frm_Voucher_Entry_Load(object sender, EventArgs e)
        {
            try
            {
                // The last argument is the sort column: accounts, heads and sections are listed by
                // name, and payment modes by ID.
                Functions.FillCombobox(cmbAccountID, "tbl_Acc_Account", "ID", "FullName", "", "FullName");
                Functions.FillCombobox(cmbAccountHeadID, "tbl_Acc_Account_Head", "ID", "AccountHead", "", "AccountHead");
                Functions.FillCombobox(cmbSectionID, "tbl_Sections", "ID", "Sections", "", "Sections");
                Functions.FillCombobox(cmbPaymentModeID, "tbl_PaymentMode", "ID", "PaymentMode", "", "ID");
            }
            catch (SqlException ex)
            {
                MessageBox.Show(ex.Message, "error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void txtAmount_TextChanged(object sender, EventArgs e)
        {
            int amount;
            // For "1500" this shows "Rupees " + DateUtility.Number(1500) + " Only"; text that is
            // not a whole number, or is zero or negative, clears the box.
            txtAmountInWords.Text = int.TryParse(txtAmount.Text.Trim(), out amount) && amount > 0 ? "Rupees " + DateUtility.Number(amount) + " Only" : "";
        }

        private void cmdSave_Click(object sender, EventArgs e)
        {
            int amount;
            if (cmbAccountID.SelectedValue == null)
            {
                MessageBox.Show("Please select account.", Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                cmbAccountID.Focus();
                return;
            }
            // Amount must parse as a positive int, so a decimal entry such as 12.50 is rejected
            // here.
            if (!int.TryParse(txtAmount.Text.Trim(), out amount) || amount <= 0)
            {
                MessageBox.Show("Please enter amount.", Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                txtAmount.Focus();
                return;
            }
            ClsAccountsVoucher D = new ClsAccountsVoucher();
            try
            {
                // The number is fetched before the insert; if that lookup throws, nothing is
                // saved.
                D.ID = Functions.GetNewIDWithWhere("tbl_Acc_Voucher", "ID", "");
            }
            catch (SqlException ex)
            {
                MessageBox.Show(ex.Message, "error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // Kept apart from D.ID because the check after Insert depends on D.ID changing, while
            // the message and the reprint still need the number.
            int voucherID = D.ID;
            D.VoucherDate = dtpVoucherDate.Value.Date;
            D.AccountID = Convert.ToInt32(cmbAccountID.SelectedValue);
            // An unselected head, section or payment mode is stored as 0.
            D.AccountHeadID = Convert.ToInt32(cmbAccountHeadID.SelectedValue ?? 0);
            D.SectionID = Convert.ToInt32(cmbSectionID.SelectedValue ?? 0);
            D.PaidFor = txtPaidFor.Text.Trim();
            D.Amount = amount;
            // Amount and DrAmount both carry the whole amount.
            D.DrAmount = amount;
            D.AmountInWords = txtAmountInWords.Text;
            D.PaymentModeID = Convert.ToInt32(cmbPaymentModeID.SelectedValue ?? 0);
            D.PaymentMode = cmbPaymentModeID.Text;
            D.PaymentDetails = txtPaymentDetails.Text.Trim();
            D.Remarks = txtRemarks.Text.Trim();
            D.Status = 1;
            D.VoucherStatusId = 1;
            D.VoucherStatusRemark = "";
            D.User_ID = Statics.UserID;
            D.DateModified = DateTime.Now;
            D.Insert(D, "New");
            // Insert clears the ID only once the row is written; otherwise it has shown the error.
            if (D.ID != 0)
                return;
            MessageBox.Show("Voucher No. " + voucherID + " saved.", Text, MessageBoxButtons.OK, MessageBoxIcon.Information);
            new Frm_Voucher_Reprint(voucherID).Show();
            // Clearing txtAmount fires its TextChanged handler, which also blanks the in-words
            // box.
            foreach (TextBox box in new[] { txtPaidFor, txtAmount, txtPaymentDetails, txtRemarks })
                box.Text = "";
            cmbAccountID.SelectedIndex = -1;
            cmbAccountID.SelectedIndex = -1;
            cmbAccountID.Focus();
        }

        private void cmdClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// The two-column panel fills left to right, so each call puts the caption in the first
        /// column and the control in the second, and the order of calls in InitializeComponent is
        /// the on-screen order.
        /// </summary>
        private void AddRow(string caption, Control box)
        {
            box.Width = 300;
            panelFields.Controls.Add(new Label { Text = caption, AutoSize = true, Margin = new Padding(3, 7, 3, 3) });
            panelFields.Controls.Add(box);
        }

        private void InitializeComponent()
        {
            this.panelFields = new TableLayoutPanel();
            this.dtpVoucherDate = new DateTimePicker { Name = "dtpVoucherDate", Format = DateTimePickerFormat.Short };
            this.cmbAccountID = new ComboBox { Name = "cmbAccountID", DropDownStyle = ComboBoxStyle.DropDownList };
            this.cmbAccountHeadID = new ComboBox { Name = "cmbAccountHeadID", DropDownStyle = ComboBoxStyle.DropDownList };
            this.cmbSectionID = new ComboBox { Name = "cmbSectionID", DropDownStyle = ComboBoxStyle.DropDownList };
            this.txtPaidFor = new TextBox { Name = "txtPaidFor" };
            this.txtAmount = new TextBox { Name = "txtAmount" };
            this.txtAmountInWords = new TextBox { Name = "txtAmountInWords", ReadOnly = true };
            this.cmbPaymentModeID = new ComboBox { Name = "cmbPaymentModeID", DropDownStyle = ComboBoxStyle.DropDownList };
            this.txtPaymentDetails = new TextBox { Name = "txtPaymentDetails" };
            this.txtRemarks = new TextBox { Name = "txtRemarks" };
            this.cmdSave = new Button { Name = "cmdSave", Text = "&Save", Size = new Size(90, 28) };
            this.cmdClose = new Button { Name = "cmdClose", Text = "&Close", Size = new Size(90, 28) };
            this.SuspendLayout();
            this.panelFields.Dock = DockStyle.Fill;
            this.panelFields.ColumnCount = 2;
            this.panelFields.Padding = new Padding(10);
            this.panelFields.Name = "panelFields";
            AddRow("Date", this.dtpVoucherDate);
            AddRow("Account", this.cmbAccountID);
            AddRow("Account Head", this.cmbAccountHeadID);
            AddRow("Section", this.cmbSectionID);
            AddRow("Paid For", this.txtPaidFor);
            AddRow("Amount", this.txtAmount);
            AddRow("In Words", this.txtAmountInWords);
            AddRow("Payment Mode", this.cmbPaymentModeID);
            AddRow("Payment Details", this.txtPaymentDetails);
            AddRow("Remarks", this.txtRemarks);
            this.panelFields.Controls.Add(this.cmdSave);
            this.panelFields.Controls.Add(this.cmdClose);
            this.txtAmount.TextChanged += new EventHandler(this.txtAmount_TextChanged);
            this.cmdSave.Click += new EventHandler(this.cmdSave_Click);
            this.cmdClose.Click += new EventHandler(this.cmdClose_Click);
            this.ClientSize = new Size(460, 400);
            this.Controls.Add(this.panelFields);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Voucher Entry";
            this.Load += new EventHandler(this.Frm_Voucher_Entry_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
