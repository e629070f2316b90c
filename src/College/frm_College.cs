/*
 * Loads the first tbl_College row by ID into a grid of text boxes and writes the edited values
 * back to that same row. The Columns table drives all of it. InitializeComponent builds one label
 * and one box per entry and names each box txt plus the column. Box finds the box again by that
 * name, and load and save loop over the same entries. The row ID read on load is the key of the
 * update, so save is disabled when no row was found.
 */
using System;
using System.Configuration;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;

namespace CMS.College
{
    /// <summary>
    /// College Information: edits the college's own row of tbl_College (the first by ID, as the
    /// login reads it): institution, college name, address, UDISE, index number, e-mail and mobile.
    /// The licence columns (Validity, CLIENTID, the module flags) are never written here.
    /// </summary>
    public class frm_College : Form
    {
        // The columns the screen edits and their captions; the first three may not be empty.
        private static readonly string[,] Columns = {
            { "SansthaName", "Institution Name" }, { "CollegeName", "College Name" }, { "CollegeAddress", "College Address" },
            { "UDISE", "UDISE" }, { "IndexNumber", "Index Number" }, { "emailid", "E-mail ID" }, { "mobilenumber", "Mobile Number" } };
        /// <summary>
        /// The first three entries of Columns are required and get a 150-character limit; the rest
        /// get 50.
        /// </summary>
        private const int RequiredColumns = 3;
        /// <summary>The ID of the college row; 0 while there is none, and then nothing can be saved.</summary>
        private int CollegeID;
        private TableLayoutPanel tableLayoutPanel1;
        private FlowLayoutPanel panelButtons;
        private Button cmdSave;
        private Button cmdClose;

        public frm_College()
        {
            InitializeComponent();
        }

        private static string CS
        {
            get { return ConfigurationManager.ConnectionStrings["DBX"].ConnectionString; }
        }

        /// <summary>
        /// Finds the box by its control name, so a column renamed in Columns keeps working as long
        /// as InitializeComponent builds the box name from the same table.
        /// </summary>
        private TextBox Box(int i)
        {
            return (TextBox)tableLayoutPanel1.Controls["txt" + Columns[i, 0]];
        }

        private void frm_College_Load(object sender, EventArgs e)
        {
            try
            {
                using (SqlConnection SqlCon = new SqlConnection(CS))
                using (SqlCommand SqlCom = new SqlCommand("SELECT TOP(1) * FROM [tbl_College] ORDER BY [ID]", SqlCon))
                {
                    SqlCon.Open();
                    using (SqlDataReader reader = SqlCom.ExecuteReader())
                    {
                        if (reader.Read())
                        {
                            CollegeID = Convert.ToInt32(reader["ID"]);
                            // A NULL column comes back as DBNull, which Convert.ToString turns
                            // into an empty box.
                            for (int i = 0; i < Columns.GetLength(0); i++)
                                Box(i).Text = Convert.ToString(reader[Columns[i, 0]]);
                        }
                    }
                }
            }
            catch (SqlException ex)
            {
                MessageBox.Show(ex.Message, "error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            // This runs after the catch as well, so a failed load leaves CollegeID at 0 and Save
            // disabled.
            cmdSave.Enabled = CollegeID != 0;
        }

        /// <summary>Refuses an empty name or address, then updates the college row by its ID.</summary>
        private void cmdSave_Click(object sender, EventArgs e)
        {
            for (int i = 0; i < RequiredColumns; i++)
            {
                // The check trims first, so a value of only spaces counts as empty. The first
                // empty box gets the warning and the focus; for example, a blank address gives
                // "Please enter College Address."
                if (Box(i).Text.Trim() == "")
                {
                    MessageBox.Show("Please enter " + Columns[i, 1] + ".", Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    Box(i).Focus();
                    return;
                }
            }
            try
            {
                using (SqlConnection SqlCon = new SqlConnection(CS))
                using (SqlCommand SqlCom = new SqlCommand(@"UPDATE [tbl_College] SET [SansthaName]=@SansthaName,[CollegeName]=@CollegeName,
                    [CollegeAddress]=@CollegeAddress,[UDISE]=@UDISE,[IndexNumber]=@IndexNumber,[emailid]=@emailid,[mobilenumber]=@mobilenumber,
                    [User_ID]=@User_ID,[DateModified]=@DateModified WHERE [ID]=@ID", SqlCon))
                {
                    // Parameter names come from Columns and match the names written into the
                    // UPDATE text. Values are trimmed the same way they were when checked.
                    for (int i = 0; i < Columns.GetLength(0); i++)
                        SqlCom.Parameters.AddWithValue("@" + Columns[i, 0], Box(i).Text.Trim());
                    SqlCom.Parameters.AddWithValue("@User_ID", Statics.UserID);
                    SqlCom.Parameters.AddWithValue("@DateModified", DateTime.Now);
                    SqlCom.Parameters.AddWithValue("@ID", CollegeID);
                    SqlCon.Open();
                    SqlCom.ExecuteNonQuery();
                }
                MessageBox.Show("Saved");
            }
            catch (SqlException ex)
            {
                MessageBox.Show(ex.Message, "error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void cmdClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void InitializeComponent()
        {
            this.tableLayoutPanel1 = new TableLayoutPanel();
            this.panelButtons = new FlowLayoutPanel();
            this.cmdSave = new Button();
            this.cmdClose = new Button();
            this.SuspendLayout();
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.Dock = DockStyle.Fill;
            this.tableLayoutPanel1.Padding = new Padding(8);
            this.tableLayoutPanel1.ColumnCount = 2;
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.AutoSize));
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            for (int i = 0; i < Columns.GetLength(0); i++)
            {
                this.tableLayoutPanel1.Controls.Add(new Label { Text = Columns[i, 1], AutoSize = true, Margin = new Padding(3, 7, 3, 0) }, 0, i);
                this.tableLayoutPanel1.Controls.Add(new TextBox { Name = "txt" + Columns[i, 0], Dock = DockStyle.Fill, MaxLength = i < RequiredColumns ? 150 : 50 }, 1, i);
            }
            this.panelButtons.Name = "panelButtons";
            this.panelButtons.Dock = DockStyle.Bottom;
            this.panelButtons.AutoSize = true;
            this.panelButtons.FlowDirection = FlowDirection.RightToLeft;
            this.panelButtons.Padding = new Padding(0, 0, 8, 8);
            this.panelButtons.Controls.AddRange(new Control[] { this.cmdClose, this.cmdSave });
            this.cmdSave.Name = "cmdSave";
            this.cmdSave.Text = "&Save";
            this.cmdSave.Size = new Size(90, 28);
            this.cmdSave.Click += new EventHandler(this.cmdSave_Click);
            this.cmdClose.Name = "cmdClose";
            this.cmdClose.Text = "&Close";
            this.cmdClose.Size = new Size(90, 28);
            this.cmdClose.Click += new EventHandler(this.cmdClose_Click);
            this.ClientSize = new Size(560, 250);
            this.Controls.Add(this.tableLayoutPanel1);
            this.Controls.Add(this.panelButtons);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "College Information";
            this.Load += new EventHandler(this.frm_College_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
