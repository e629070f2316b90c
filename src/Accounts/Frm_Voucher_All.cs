/*
 * Lists every voucher in a read-only grid and lets permitted users change the status of the
 * selected one. Load fills a new DataTable from the VoucherReport.Vouchers query and binds it.
 * Approve and Cancel both go through ChangeStatus, which asks the user to confirm, writes the new
 * status through ClsAccountsVoucher and then reruns Load so the grid shows the change.
 */
using System;
using System.Configuration;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;

namespace CMS.Accounts
{
    /// <summary>
    /// All Vouchers: every voucher with its status; a user allowed voucher approval
    /// (Statics.mnuVoucherApproval) approves or cancels the selected one through
    /// ClsAccountsVoucher.VoucherStatusChange.
    /// </summary>
    public class Frm_Voucher_All : Form
    {
        private FlowLayoutPanel panelTop;
        private Button cmdApprove;
        private Button cmdCancel;
        private Button cmdClose;
        private DataGridView dataGridView1;

        public Frm_Voucher_All()
        {
            InitializeComponent();
            // The permission is read once here, so a change to Statics.mnuVoucherApproval while
            // the form is open does not affect the buttons.
            cmdApprove.Enabled = cmdCancel.Enabled = Statics.mnuVoucherApproval;
        }

        private void Frm_Voucher_All_Load(object sender, EventArgs e)
        {
            DataTable table = new DataTable("Vouchers");
            try
            {
                using (SqlDataAdapter da = new SqlDataAdapter(VoucherReport.Vouchers(""), ConfigurationManager.ConnectionStrings["DBX"].ConnectionString))
                {
                    da.Fill(table);
                }
            }
            catch (SqlException ex)
            {
                MessageBox.Show(ex.Message, "error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            // The table is bound even after a failed query, so the grid then shows an empty table
            // rather than the rows it had before.
            dataGridView1.DataSource = table;
        }

        private void cmdApprove_Click(object sender, EventArgs e)
        {
            ChangeStatus(VoucherReport.Approved, "approve");
        }

        private void cmdCancel_Click(object sender, EventArgs e)
        {
            ChangeStatus(VoucherReport.Cancelled, "cancel");
        }

        /// <summary>Asks first, then sets the selected voucher's status and lists again.</summary>
        private void ChangeStatus(int status, string verb)
        {
            if (dataGridView1.CurrentRow == null)
            {
                MessageBox.Show("Please select a voucher.", Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            // Reads the voucher number from the grid column named "Voucher No", so the list query
            // must return a column by that name.
            int id = Convert.ToInt32(dataGridView1.CurrentRow.Cells["Voucher No"].Value);
            if (MessageBox.Show("Do you want to " + verb + " voucher No. " + id + "?", Text, MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                return;
            new ClsAccountsVoucher().VoucherStatusChange(id, status);
            // Reruns the load handler, which rebinds the grid to a freshly queried table so the
            // new status appears.
            Frm_Voucher_All_Load(this, EventArgs.Empty);
        }

        private void cmdClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void InitializeComponent()
        {
            this.panelTop = new FlowLayoutPanel { Name = "panelTop", Dock = DockStyle.Top, AutoSize = true, Padding = new Padding(4) };
            this.cmdApprove = new Button { Name = "cmdApprove", Text = "&Approve", Size = new Size(90, 28) };
            this.cmdCancel = new Button { Name = "cmdCancel", Text = "Ca&ncel Voucher", Size = new Size(110, 28) };
            this.cmdClose = new Button { Name = "cmdClose", Text = "&Close", Size = new Size(90, 28) };
            this.dataGridView1 = new DataGridView
            {
                Name = "dataGridView1", Dock = DockStyle.Fill, ReadOnly = true, AllowUserToAddRows = false, AllowUserToDeleteRows = false,
                RowHeadersVisible = false, MultiSelect = false, SelectionMode = DataGridViewSelectionMode.FullRowSelect, BackgroundColor = Color.White
            };
            this.SuspendLayout();
            this.panelTop.Controls.AddRange(new Control[] { this.cmdApprove, this.cmdCancel, this.cmdClose });
            this.cmdApprove.Click += new EventHandler(this.cmdApprove_Click);
            this.cmdCancel.Click += new EventHandler(this.cmdCancel_Click);
            this.cmdClose.Click += new EventHandler(this.cmdClose_Click);
            this.ClientSize = new Size(1000, 500);
            this.Controls.Add(this.dataGridView1);
            this.Controls.Add(this.panelTop);
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "All Vouchers";
            this.Load += new EventHandler(this.Frm_Voucher_All_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
