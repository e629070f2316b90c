/*
 * Runs whatever T-SQL is typed against the DBX connection string and reports the result in the
 * grid and the label. Each click opens a new connection and command, reads the first result
 * through a data reader, and uses that reader's column count to choose between a count of returned
 * rows and a count of affected rows.
 */
using System;
using System.Configuration;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;

namespace CMS.SmartWindow
{
    /// <summary>
    /// SQL Execute: runs the typed T-SQL on the DBX database and shows a query's rows in the grid,
    /// or the number of rows a statement changed; a failing statement shows its error message.
    /// </summary>
    public class Frm_SQL_Execute : Form
    {
        private TextBox txtSQL;
        private Button cmdExecute;
        private Label lblResult;
        private DataGridView dataGridView1;

        public Frm_SQL_Execute()
        {
            InitializeComponent();
        }

        private void cmdExecute_Click(object sender, EventArgs e)
        {
            if (txtSQL.Text.Trim() == "")
            {
                MessageBox.Show("Please enter SQL statement.");
                txtSQL.Focus();
                return;
            }
            try
            {
                using (SqlConnection Conn = new SqlConnection(ConfigurationManager.ConnectionStrings["DBX"].ConnectionString))
                using (SqlCommand Cmd = new SqlCommand(txtSQL.Text, Conn))
                {
                    Conn.Open();
                    using (SqlDataReader reader = Cmd.ExecuteReader())
                    {
                        DataTable table = new DataTable();
                        // FieldCount is zero when the first result is not a row set, as for an
                        // UPDATE. The empty table is still bound, which clears the grid, and
                        // RecordsAffected then gives the count.
                        bool rows = reader.FieldCount > 0;
                        if (rows)
                            table.Load(reader);
                        dataGridView1.DataSource = table;
                        lblResult.Text = rows ? table.Rows.Count + " row(s) returned." : reader.RecordsAffected + " row(s) affected.";
                    }
                }
            }
            catch (SqlException ex)
            {
                // Clears the previous run's count so it is not read as the result of this failed
                // run.
                lblResult.Text = "";
                MessageBox.Show(ex.Message, "error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void InitializeComponent()
        {
            this.txtSQL = new TextBox();
            this.cmdExecute = new Button();
            this.lblResult = new Label();
            this.dataGridView1 = new DataGridView();
            this.SuspendLayout();
            this.txtSQL.Name = "txtSQL";
            this.txtSQL.Multiline = true;
            this.txtSQL.ScrollBars = ScrollBars.Vertical;
            this.txtSQL.Font = new Font("Courier New", 10F);
            this.txtSQL.Dock = DockStyle.Top;
            this.txtSQL.Height = 120;
            this.cmdExecute.Name = "cmdExecute";
            this.cmdExecute.Text = "&Execute";
            this.cmdExecute.Location = new Point(8, 126);
            this.cmdExecute.Click += new EventHandler(this.cmdExecute_Click);
            this.lblResult.Name = "lblResult";
            this.lblResult.AutoSize = true;
            this.lblResult.Location = new Point(96, 131);
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.dataGridView1.Location = new Point(0, 156);
            this.dataGridView1.Size = new Size(800, 344);
            this.dataGridView1.ReadOnly = true;
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.BackgroundColor = Color.White;
            this.ClientSize = new Size(800, 500);
            this.Controls.AddRange(new Control[] { this.dataGridView1, this.lblResult, this.cmdExecute, this.txtSQL });
            this.Text = "SQL Execute";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
