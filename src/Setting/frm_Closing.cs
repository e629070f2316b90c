/*
 * Edits two settings in one dialog. On load it reads the LockEntryDate value from tbl_Setting and
 * the default academic year's ID, name and transaction window. Save writes the lock value back to
 * tbl_Setting and to Statics.LockEntryDate. It then rewrites that year through ClsAcademicYear
 * with the two picked dates. If no default year exists, YearID and AcademicYear stay 0 and empty,
 * and Save passes those on.
 */
using System;
using System.Configuration;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;

namespace CMS.Setting
{
    /// <summary>
    /// Closing: the closing of entries. The LockEntryDate setting (YES locks the entry date to the
    /// server's date) and the default academic year's transaction window (TransactionMinDate to
    /// TransactionMaxDate, saved through ClsAcademicYear).
    /// </summary>
    public class frm_Closing : Form
    {
        private ComboBox cmbLockEntryDate;
        private Label lblAcademicYear;
        private DateTimePicker dtpTransactionMinDate;
        private DateTimePicker dtpTransactionMaxDate;
        private Button cmdSave;
        private Button cmdClose;
        /// <summary>
        /// YearID and AcademicYear carry the loaded default year from Load to Save, so Save
        /// rewrites the same row with its name unchanged.
        /// </summary>
        private int YearID;
        private string AcademicYear = "";

        public frm_Closing()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The connection string is read from the DBX configuration entry on every use.
        /// </summary>
        private static string ConStr
        {
            get { return ConfigurationManager.ConnectionStrings["DBX"].ConnectionString; }
        }

        private void frm_Closing_Load(object sender, EventArgs e)
        {
            try
            {
                // Convert.ToString turns a missing setting row into an empty string. A stored
                // value other than YES or NO matches no list item, so nothing is selected.
                cmbLockEntryDate.SelectedItem = Convert.ToString(Functions.Scalar("SELECT [settingvalue] FROM [tbl_Setting] WHERE [setting]='LockEntryDate'"));
                using (SqlConnection Conn = new SqlConnection(ConStr))
                using (SqlCommand Cmd = new SqlCommand("SELECT [ID],[AcademicYear],[TransactionMinDate],[TransactionMaxDate] FROM [tbl_AcademicYear] WHERE [defaultYear]=1", Conn))
                {
                    Conn.Open();
                    using (SqlDataReader reader = Cmd.ExecuteReader())
                    {
                        // Without a default year, the label and pickers keep their initial values;
                        // the using blocks still close the reader and connection.
                        if (!reader.Read())
                            return;
                        YearID = Convert.ToInt32(reader["ID"]);
                        AcademicYear = Convert.ToString(reader["AcademicYear"]);
                        lblAcademicYear.Text = "Academic Year - " + AcademicYear;
                        // A NULL date leaves the picker at its initial value, which Save then
                        // writes back as a real date.
                        if (reader["TransactionMinDate"] != DBNull.Value)
                            dtpTransactionMinDate.Value = Convert.ToDateTime(reader["TransactionMinDate"]);
                        if (reader["TransactionMaxDate"] != DBNull.Value)
                            dtpTransactionMaxDate.Value = Convert.ToDateTime(reader["TransactionMaxDate"]);
                    }
                }
            }
            catch (SqlException ex)
            {
                MessageBox.Show(ex.Message, "error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void cmdSave_Click(object sender, EventArgs e)
        {
            try
            {
                using (SqlConnection Conn = new SqlConnection(ConStr))
                using (SqlCommand Cmd = new SqlCommand("UPDATE [tbl_Setting] SET [settingvalue]=@settingvalue WHERE [setting]='LockEntryDate'", Conn))
                {
                    // The combo's Text is written, and it is empty when no item is selected.
                    Cmd.Parameters.AddWithValue("@settingvalue", cmbLockEntryDate.Text);
                    Conn.Open();
                    Cmd.ExecuteNonQuery();
                }
                // Statics changes only after the UPDATE has run, so the value in memory follows
                // the database. An SQL error returns before the academic year is touched.
                Statics.LockEntryDate = cmbLockEntryDate.Text;
            }
            catch (SqlException ex)
            {
                MessageBox.Show(ex.Message, "error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            ClsAcademicYear D = new ClsAcademicYear();
            D.ID = YearID;
            D.AcademicYear = AcademicYear;
            // DefaultYear is written as 1, so the rewritten year stays the default one.
            D.DefaultYear = 1;
            D.User_ID = Statics.UserID;
            D.DateModified = DateTime.Now;
            // .Date drops the time of day the pickers carry, so the window is stored as whole
            // dates.
            D.TransactionMinDate = dtpTransactionMinDate.Value.Date;
            D.TransactionMaxDate = dtpTransactionMaxDate.Value.Date;
            D.Insert(D, "Edit");
            // Insert clears the ID after a successful write; on an error it has shown its message.
            if (D.ID == 0)
                MessageBox.Show("Data Saved.");
        }

        private void cmdClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void InitializeComponent()
        {
            this.cmbLockEntryDate = new ComboBox();
            this.lblAcademicYear = new Label();
            this.dtpTransactionMinDate = new DateTimePicker();
            this.dtpTransactionMaxDate = new DateTimePicker();
            this.cmdSave = new Button();
            this.cmdClose = new Button();
            this.SuspendLayout();
            this.cmbLockEntryDate.Name = "cmbLockEntryDate";
            this.cmbLockEntryDate.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbLockEntryDate.Items.AddRange(new object[] { "YES", "NO" });
            this.cmbLockEntryDate.Location = new Point(150, 12);
            this.lblAcademicYear.Name = "lblAcademicYear";
            this.lblAcademicYear.AutoSize = true;
            this.lblAcademicYear.Location = new Point(12, 48);
            this.dtpTransactionMinDate.Name = "dtpTransactionMinDate";
            this.dtpTransactionMinDate.Format = DateTimePickerFormat.Short;
            this.dtpTransactionMinDate.Location = new Point(150, 72);
            this.dtpTransactionMinDate.Width = 120;
            this.dtpTransactionMaxDate.Name = "dtpTransactionMaxDate";
            this.dtpTransactionMaxDate.Format = DateTimePickerFormat.Short;
            this.dtpTransactionMaxDate.Location = new Point(150, 104);
            this.dtpTransactionMaxDate.Width = 120;
            this.cmdSave.Name = "cmdSave";
            this.cmdSave.Text = "&Save";
            this.cmdSave.Location = new Point(114, 144);
            this.cmdSave.Click += new EventHandler(this.cmdSave_Click);
            this.cmdClose.Name = "cmdClose";
            this.cmdClose.Text = "&Close";
            this.cmdClose.Location = new Point(195, 144);
            this.cmdClose.Click += new EventHandler(this.cmdClose_Click);
            this.ClientSize = new Size(290, 180);
            this.Controls.AddRange(new Control[] {
                new Label { Text = "Lock Entry Date", AutoSize = true, Location = new Point(12, 15) }, this.cmbLockEntryDate, this.lblAcademicYear,
                new Label { Text = "Transactions From", AutoSize = true, Location = new Point(12, 75) }, this.dtpTransactionMinDate,
                new Label { Text = "Transactions To", AutoSize = true, Location = new Point(12, 107) }, this.dtpTransactionMaxDate,
                this.cmdSave, this.cmdClose });
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Closing";
            this.Load += new EventHandler(this.frm_Closing_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
