/*
 * Finds a class's active admissions by name, admission number or GRN, and opens the chosen one in
 * Frm_Admission for editing. The Load handler fills the year and course choices. Search sends them
 * to the query as parameters. Edit sets the shared Statics flags and IDs, shows the admission form
 * modally, and then runs the search again.
 */
using System;
using System.Configuration;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;

namespace CMS
{
    /// <summary>
    /// Admission Edit: pick an admission (by name or number, year and class) and open it in the admission form in edit mode.
    /// </summary>
    public class Frm_Admission_Edit : Form
    {
        private FlowLayoutPanel panelTop;
        private ComboBox cmbAcademicYear;
        private ComboBox cmbCourseID;
        private TextBox txtSearch;
        private Button cmdSearch;
        private Button cmdEdit;
        private Button cmdClose;
        private DataGridView dataGridView1;

        public Frm_Admission_Edit()
        {
            InitializeComponent();
        }

        private void Frm_Admission_Edit_Load(object sender, EventArgs e)
        {
            try
            {
                // Sorting on defaultYear descending puts the default year at the top of the list.
                Functions.FillCombobox(cmbAcademicYear, "tbl_AcademicYear", "AcademicYear", "AcademicYear", " ORDER BY [defaultYear] DESC,[AcademicYear] DESC", "");
                Functions.FillCombobox(cmbCourseID, "tbl_Course", "courseid", "coursename", " ORDER BY [coursename]", "");
            }
            catch (SqlException ex)
            {
                // A failed fill only shows the message. An empty combo then gives a null
                // SelectedValue, search sends DBNull, and the comparison with NULL lists no rows.
                MessageBox.Show(ex.Message, "error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>The admitted students of the year and class whose name holds the text, or whose admission number or GRN it is.</summary>
        private void cmdSearch_Click(object sender, EventArgs e)
        {
            DataTable table = new DataTable("Admissions");
            try
            {
                // Name parts match on a substring, so "Pat" finds "Patil". The number and GRN must
                // match exactly as text, so "12" finds admission 12 but not 120. An empty search
                // gives '%%', which lists the whole class.
                using (SqlDataAdapter da = new SqlDataAdapter(@"SELECT [a].[admissionID] AS [Adm No],[a].[studentid],[a].[GRN],
                    [s].[lastname]+' '+[s].[firstname]+' '+[s].[middlename] AS [Name],[a].[admissionDate] AS [Admission Date],[a].[TotalFees] AS [Total Fees]
                    FROM [tbl_Admission] [a] INNER JOIN [tbl_Student] [s] ON [s].[studentID]=[a].[studentid]
                    WHERE [a].[admissionyear]=@AcademicYear AND [a].[courseid]=@CourseID AND [a].[StatusID]=1
                    AND ([s].[firstname] LIKE '%'+@Search+'%' OR [s].[middlename] LIKE '%'+@Search+'%' OR [s].[lastname] LIKE '%'+@Search+'%'
                    OR CAST([a].[admissionID] AS nvarchar(20))=@Search OR CAST([a].[GRN] AS nvarchar(20))=@Search)
                    ORDER BY [Name]", ConfigurationManager.ConnectionStrings["DBX"].ConnectionString))
                {
                    da.SelectCommand.Parameters.AddWithValue("@AcademicYear", cmbAcademicYear.SelectedValue ?? DBNull.Value);
                    da.SelectCommand.Parameters.AddWithValue("@CourseID", cmbCourseID.SelectedValue ?? DBNull.Value);
                    da.SelectCommand.Parameters.AddWithValue("@Search", txtSearch.Text.Trim());
                    da.Fill(table);
                }
            }
            catch (SqlException ex)
            {
                MessageBox.Show(ex.Message, "error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            dataGridView1.DataSource = table;
            // studentid is hidden but stays in the table, because cmdEdit_Click reads it from the
            // current row.
            dataGridView1.Columns["studentid"].Visible = false;
        }

        /// <summary>Sets what the admission form reads in edit mode, opens it on the chosen admission, then lists again.</summary>
        private void cmdEdit_Click(object sender, EventArgs e)
        {
            // CurrentRow is null when the grid has no rows, so nothing can be opened.
            if (dataGridView1.CurrentRow == null)
            {
                MessageBox.Show("Please select an admission.", Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            // All three flags and both IDs are set before Frm_Admission is constructed, so the
            // form finds edit mode and the chosen admission when it opens.
            Statics.Flag_Admission_N_E = "Edit";
            Statics.Flag_Student_N_E = "Edit";
            Statics.Flag_Transaction_N_E = "Edit";
            // "Adm No" is the alias the search query gives admissionID.
            Statics.AdmissionID_Edit = Convert.ToInt32(dataGridView1.CurrentRow.Cells["Adm No"].Value);
            Statics.Student_ID_G = Convert.ToInt32(dataGridView1.CurrentRow.Cells["studentid"].Value);
            using (Frm_Admission frm = new Frm_Admission())
            {
                frm.ShowDialog();
            }
            // Reruns the search with the same year, course and text, so the list shows any changes
            // made in the dialog.
            cmdSearch_Click(sender, e);
        }

        private void cmdClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// The top panel is added after the grid. Docking works back from the last added control,
        /// so the panel takes the top edge first and the grid fills the space that is left.
        /// </summary>
        private void InitializeComponent()
        {
            this.panelTop = new FlowLayoutPanel();
            this.cmbAcademicYear = new ComboBox { Name = "cmbAcademicYear", Width = 120, DropDownStyle = ComboBoxStyle.DropDownList };
            this.cmbCourseID = new ComboBox { Name = "cmbCourseID", Width = 160, DropDownStyle = ComboBoxStyle.DropDownList };
            this.txtSearch = new TextBox { Name = "txtSearch", Width = 150 };
            this.cmdSearch = new Button { Name = "cmdSearch", Text = "&Search", Size = new Size(90, 26) };
            this.cmdEdit = new Button { Name = "cmdEdit", Text = "&Edit", Size = new Size(90, 26) };
            this.cmdClose = new Button { Name = "cmdClose", Text = "&Close", Size = new Size(90, 26) };
            this.dataGridView1 = new DataGridView();
            this.SuspendLayout();
            this.panelTop.Dock = DockStyle.Top;
            this.panelTop.AutoSize = true;
            this.panelTop.Padding = new Padding(4);
            this.panelTop.Name = "panelTop";
            this.panelTop.Controls.AddRange(new Control[] {
                new Label { Text = "Academic Year", AutoSize = true, Margin = new Padding(8, 6, 0, 0) }, this.cmbAcademicYear,
                new Label { Text = "Course", AutoSize = true, Margin = new Padding(8, 6, 0, 0) }, this.cmbCourseID,
                new Label { Text = "Name / No.", AutoSize = true, Margin = new Padding(8, 6, 0, 0) }, this.txtSearch,
                this.cmdSearch, this.cmdEdit, this.cmdClose });
            this.cmdSearch.Click += new EventHandler(this.cmdSearch_Click);
            this.cmdEdit.Click += new EventHandler(this.cmdEdit_Click);
            this.cmdClose.Click += new EventHandler(this.cmdClose_Click);
            this.dataGridView1.Dock = DockStyle.Fill;
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.ReadOnly = true;
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.AllowUserToDeleteRows = false;
            this.dataGridView1.RowHeadersVisible = false;
            this.dataGridView1.MultiSelect = false;
            this.dataGridView1.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dataGridView1.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            this.dataGridView1.BackgroundColor = Color.White;
            this.ClientSize = new Size(900, 500);
            this.Controls.Add(this.dataGridView1);
            this.Controls.Add(this.panelTop);
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Admission Edit";
            this.Load += new EventHandler(this.Frm_Admission_Edit_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
