/*
 * Sends a typed text to chosen active staff of one type. On load the staff-type combo is filled.
 * Every type change then reloads the grid with that type's staff who have a mobile number, plus a
 * Send tick column. Send collects the mobiles of the ticked rows and hands each one to ClsSmsHub
 * with the message. The grid is rebuilt from a fresh DataTable on each change, so ticks never
 * carry across types. The connection string comes from the DBX entry and the SMS account values
 * from Statics.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;

namespace CMS.SMS
{
    /// <summary>
    /// Staff SMS: the active staff of a type who have a mobile number; the ticked ones get the
    /// typed message through ClsSmsHub.
    /// </summary>
    public class FrmStaffSMS : Form
    {
        private FlowLayoutPanel panelTop;
        private ComboBox cmbStaffTypeID;
        private TextBox txtMessage;
        private Button cmdSend;
        private Button cmdClose;
        private DataGridView dataGridView1;

        public FrmStaffSMS()
        {
            InitializeComponent();
        }

        private void FrmStaffSMS_Load(object sender, EventArgs e)
        {
            try
            {
                Functions.FillCombobox(cmbStaffTypeID, "tbl_StaffType", "StaffTypeID", "StaffType", "", "StaffType");
            }
            catch (SqlException ex)
            {
                MessageBox.Show(ex.Message, "error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            // The handler is attached only after the combo is filled, so filling it triggers no
            // reload. The direct call then loads the grid once for whatever type ended up
            // selected.
            cmbStaffTypeID.SelectedIndexChanged += new EventHandler(this.cmbStaffTypeID_SelectedIndexChanged);
            cmbStaffTypeID_SelectedIndexChanged(sender, e);
        }

        /// <summary>Lists the type's staff, none ticked.</summary>
        private void cmbStaffTypeID_SelectedIndexChanged(object sender, EventArgs e)
        {
            DataTable table = new DataTable("Staff");
            try
            {
                // Rows whose MobileNumber1 is NULL or empty are left out, so every listed row has
                // a number to send to.
                using (SqlDataAdapter da = new SqlDataAdapter(@"SELECT [StaffName] AS [Staff],[MobileNumber1] AS [Mobile] FROM [tbl_Staff]
                    WHERE [StaffTypeID]=@StaffTypeID AND [IsActive]=1 AND ISNULL([MobileNumber1],'')<>'' ORDER BY [StaffName]", ConfigurationManager.ConnectionStrings["DBX"].ConnectionString))
                {
                    // With no type selected the parameter is NULL. A comparison with NULL matches
                    // no StaffTypeID, so the grid comes back empty.
                    da.SelectCommand.Parameters.AddWithValue("@StaffTypeID", cmbStaffTypeID.SelectedValue ?? DBNull.Value);
                    da.Fill(table);
                }
            }
            catch (SqlException ex)
            {
                MessageBox.Show(ex.Message, "error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            // The Send column is moved to the first position and every row is set to false. Ticks
            // therefore start cleared, and each cell holds a real bool rather than DBNull.
            table.Columns.Add("Send", typeof(bool)).SetOrdinal(0);
            foreach (DataRow row in table.Rows)
                row["Send"] = false;
            dataGridView1.DataSource = table;
            // Name and mobile are locked, so Send is the only column the user can change.
            dataGridView1.Columns["Staff"].ReadOnly = dataGridView1.Columns["Mobile"].ReadOnly = true;
        }

        private void cmdSend_Click(object sender, EventArgs e)
        {
            // EndEdit commits a tick that is still being edited in the current cell; without it,
            // the last box clicked could be missed.
            dataGridView1.EndEdit();
            List<string> mobiles = new List<string>();
            foreach (DataGridViewRow row in dataGridView1.Rows)
                if (true.Equals(row.Cells["Send"].Value))
                    mobiles.Add(Convert.ToString(row.Cells["Mobile"].Value));
            // An empty selection is reported before an empty message. A null result means both
            // checks passed.
            string message = mobiles.Count == 0 ? "Please select staff." : txtMessage.Text.Trim() == "" ? "Please enter message." : null;
            if (message != null)
            {
                MessageBox.Show(message, Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            try
            {
                ClsSmsHub sms = new ClsSmsHub();
                // Numbers are sent one at a time. An exception from any send ends the loop, so
                // later numbers get nothing and the success message is not shown.
                foreach (string mobile in mobiles)
                    sms.SendSmsTAG(Statics.SMSURL, Statics.SMSUserID, Statics.SMSAuthKey, Statics.SenderID, mobile, txtMessage.Text.Trim(), "TRANS", "", "");
                // The count is the number of ticked mobiles, all of which were sent without an
                // exception.
                MessageBox.Show("SMS sent to " + mobiles.Count + " staff.");
            }
            catch (Exception ex)
            {
                MessageBox.Show("Error Sending SMS : " + ex.Message);
            }
        }

        private void cmdClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void InitializeComponent()
        {
            this.panelTop = new FlowLayoutPanel { Name = "panelTop", Dock = DockStyle.Top, AutoSize = true, Padding = new Padding(4) };
            this.cmbStaffTypeID = new ComboBox { Name = "cmbStaffTypeID", Width = 160, DropDownStyle = ComboBoxStyle.DropDownList };
            this.txtMessage = new TextBox { Name = "txtMessage", Width = 560, Height = 60, Multiline = true };
            this.cmdSend = new Button { Name = "cmdSend", Text = "&Send", Size = new Size(90, 26) };
            this.cmdClose = new Button { Name = "cmdClose", Text = "&Close", Size = new Size(90, 26) };
            this.dataGridView1 = new DataGridView
            {
                Name = "dataGridView1", Dock = DockStyle.Fill, AllowUserToAddRows = false, AllowUserToDeleteRows = false,
                RowHeadersVisible = false, AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill, BackgroundColor = Color.White
            };
            this.SuspendLayout();
            this.panelTop.Controls.AddRange(new Control[] { new Label { Text = "Staff Type", AutoSize = true, Margin = new Padding(8, 6, 0, 0) }, this.cmbStaffTypeID,
                this.cmdSend, this.cmdClose, new Label { Text = "Message", AutoSize = true, Margin = new Padding(8, 6, 0, 0) }, this.txtMessage });
            this.panelTop.SetFlowBreak(this.cmdClose, true);
            this.cmdSend.Click += new EventHandler(this.cmdSend_Click);
            this.cmdClose.Click += new EventHandler(this.cmdClose_Click);
            this.ClientSize = new Size(700, 450);
            this.Controls.Add(this.dataGridView1);
            this.Controls.Add(this.panelTop);
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Staff SMS";
            this.Load += new EventHandler(this.FrmStaffSMS_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
