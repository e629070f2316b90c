/*
 * Lists one month's salary entries with their status and cancels the selected entry. Show builds
 * its query from the shared SalaryReport pieces and binds @Month to the picked date. Cancel Entry
 * calls ClsStaffSalary.CancelEntry and then runs Show again so the grid reflects the change.
 */
using System;
using System.Configuration;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;

namespace CMS.Staff
{
    /// <summary>
    /// Staff Salary Entries: the salary entries of a month with their status; the selected one is
    /// cancelled through ClsStaffSalary.CancelEntry.
    /// </summary>
    public class frmStaffSalaryList : Form
    {
        private FlowLayoutPanel panelTop;
        private DateTimePicker dtpMonth;
        private Button cmdShow;
        private Button cmdCancelEntry;
        private Button cmdClose;
        private DataGridView dataGridView1;

        public frmStaffSalaryList()
        {
            InitializeComponent();
        }

        private void cmdShow_Click(object sender, EventArgs e)
        {
            DataTable table = new DataTable("Entries");
            try
            {
                using (SqlDataAdapter da = new SqlDataAdapter("SELECT [ss].[ID] AS [Entry No],[s].[StaffName] AS [Staff],[ss].[TranDate] AS [Date],"
                    + SalaryReport.Parts + ",CASE WHEN [ss].[TransactionStatus]=2 THEN 'Cancelled' ELSE 'Saved' END AS [Status]"
                    + SalaryReport.Entries + " WHERE" + SalaryReport.OfMonth + " ORDER BY [ss].[ID]", ConfigurationManager.ConnectionStrings["DBX"].ConnectionString))
                {
                    // The picked date, with its time removed, is bound as @Month for
                    // SalaryReport.OfMonth to match against.
                    da.SelectCommand.Parameters.AddWithValue("@Month", dtpMonth.Value.Date);
                    da.Fill(table);
                }
            }
            catch (SqlException ex)
            {
                MessageBox.Show(ex.Message, "error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            // The grid is bound even after a failed query, so an error leaves it showing an empty
            // table rather than the previous month's rows.
            dataGridView1.DataSource = table;
        }

        private void cmdCancelEntry_Click(object sender, EventArgs e)
        {
            if (dataGridView1.CurrentRow == null)
            {
                MessageBox.Show("Please select an entry.", Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            // Entry No is the alias given to the salary ID in Show's query. Renaming that alias
            // breaks this lookup.
            int id = Convert.ToInt32(dataGridView1.CurrentRow.Cells["Entry No"].Value);
            if (MessageBox.Show("Do you want to cancel entry No. " + id + "?", Text, MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                return;
            new ClsStaffSalary().CancelEntry(id);
            // Showing the same month again makes the status change visible. A cancelled entry
            // (status 2) stays in the list as Cancelled.
            cmdShow_Click(sender, e);
        }

        private void cmdClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void InitializeComponent()
        {
            this.panelTop = new FlowLayoutPanel { Name = "panelTop", Dock = DockStyle.Top, AutoSize = true, Padding = new Padding(4) };
            this.dtpMonth = new DateTimePicker { Name = "dtpMonth", Width = 130, Format = DateTimePickerFormat.Custom, CustomFormat = "MMMM yyyy" };
            this.cmdShow = new Button { Name = "cmdShow", Text = "&Show", Size = new Size(90, 26) };
            this.cmdCancelEntry = new Button { Name = "cmdCancelEntry", Text = "Cancel &Entry", Size = new Size(100, 26) };
            this.cmdClose = new Button { Name = "cmdClose", Text = "&Close", Size = new Size(90, 26) };
            this.dataGridView1 = new DataGridView
            {
                Name = "dataGridView1", Dock = DockStyle.Fill, ReadOnly = true, AllowUserToAddRows = false, AllowUserToDeleteRows = false,
                RowHeadersVisible = false, MultiSelect = false, SelectionMode = DataGridViewSelectionMode.FullRowSelect, BackgroundColor = Color.White
            };
            this.SuspendLayout();
            this.panelTop.Controls.AddRange(new Control[] { new Label { Text = "Month", AutoSize = true, Margin = new Padding(8, 6, 0, 0) }, this.dtpMonth,
                this.cmdShow, this.cmdCancelEntry, this.cmdClose });
            this.cmdShow.Click += new EventHandler(this.cmdShow_Click);
            this.cmdCancelEntry.Click += new EventHandler(this.cmdCancelEntry_Click);
            this.cmdClose.Click += new EventHandler(this.cmdClose_Click);
            this.ClientSize = new Size(1000, 500);
            this.Controls.Add(this.dataGridView1);
            this.Controls.Add(this.panelTop);
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Staff Salary Entries";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
