/*
 * Edits chosen tbl_Admission columns for the active students of one class. The constructor stores
 * the column names and adds the year and course choices, whose fills are deferred to Load. Show
 * builds the query from the stored columns. Save commits the grid, calls SaveRows, which
 * subclasses may override, and then reloads. Update writes one admission per call, and can also
 * copy the first column's value to the student's GRN.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;

namespace CMS
{
    /// <summary>
    /// The admitted students of a class (academic year and course) in name order, with the
    /// screen's tbl_Admission columns editable in the grid; Save writes them back per admission.
    /// Shared by the assignment screens (roll number, GRN, division, scholarship, next year).
    /// </summary>
    public class Frm_Assign : Form
    {
        private readonly string[] columns;
        /// <summary>GRN is kept on the student as well as on the admission.</summary>
        protected bool SaveToStudent;
        protected FlowLayoutPanel panelTop;
        protected ComboBox cmbAcademicYear;
        protected ComboBox cmbCourseID;
        private TextBox txtStart;
        private Button cmdShow;
        private Button cmdSave;
        private Button cmdClose;
        protected DataGridView dataGridView1;
        /// <summary>
        /// Fills are queued and run only at Load, so combos that subclasses add in their
        /// constructors are also filled.
        /// </summary>
        private readonly List<Action> fills = new List<Action>();

        public Frm_Assign(string title, params string[] columns)
        {
            this.columns = columns;
            InitializeComponent();
            Text = title;
            // These come after InitializeComponent, because panelTop has to exist first. cmdShow
            // is added after them, so combos a subclass adds later follow the button.
            cmbAcademicYear = AddCombo("cmbAcademicYear", "Academic Year", "tbl_AcademicYear", "AcademicYear", "AcademicYear", " ORDER BY [defaultYear] DESC,[AcademicYear] DESC");
            cmbCourseID = AddCombo("cmbCourseID", "Course", "tbl_Course", "courseid", "coursename", " ORDER BY [coursename]");
            panelTop.Controls.Add(cmdShow);
        }

        protected static string CS
        {
            get { return ConfigurationManager.ConnectionStrings["DBX"].ConnectionString; }
        }

        /// <summary>A choice from a lookup table, filled when the screen loads, the first row preselected.</summary>
        protected ComboBox AddCombo(string name, string caption, string tableName, string valueMember, string displayMember, string where)
        {
            ComboBox cb = new ComboBox { Name = name, Width = 160, DropDownStyle = ComboBoxStyle.DropDownList };
            Frm_Master.AddCaptioned(panelTop, caption, cb);
            // The lambda captures this combo and its arguments. Nothing is queried until the form
            // loads.
            fills.Add(() => Functions.FillCombobox(cb, tableName, valueMember, displayMember, where, ""));
            return cb;
        }

        /// <summary>A start number and a button that numbers the listed students in order from it.</summary>
        protected void AddNumbering()
        {
            txtStart = new TextBox { Name = "txtStart", Width = 60, Text = "1" };
            Button cmdNumber = new Button { Name = "cmdNumber", Text = "&Number in order", AutoSize = true };
            cmdNumber.Click += new EventHandler(this.cmdNumber_Click);
            panelTop.Controls.Add(new Label { Text = "Start from", AutoSize = true, Margin = new Padding(8, 6, 0, 0) });
            panelTop.Controls.AddRange(new Control[] { txtStart, cmdNumber });
        }

        private void Frm_Assign_Load(object sender, EventArgs e)
        {
            try
            {
                // One SqlException ends the loop, so any combos after the failing one stay empty.
                foreach (Action fill in fills)
                    fill();
            }
            catch (SqlException ex)
            {
                MessageBox.Show(ex.Message, "error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void cmdShow_Click(object sender, EventArgs e)
        {
            LoadStudents();
        }

        /// <summary>Lists the class's admitted students; only the screen's columns can be edited.</summary>
        protected void LoadStudents()
        {
            // The first six columns are fixed: admissionID, studentid, FeesTypeID, StudentGRN,
            // Name, Division. The screen's columns follow from index 6.
            string sql = @"SELECT [a].[admissionID],[a].[studentid],[a].[FeesTypeID],[s].[GRN] AS [StudentGRN],
                [s].[lastname]+' '+[s].[firstname]+' '+[s].[middlename] AS [Name],[d].[DivisionName] AS [Division]";
            foreach (string column in columns)
                sql += ",[a].[" + column + "]";
            sql += @" FROM [tbl_Admission] [a] INNER JOIN [tbl_Student] [s] ON [s].[studentID]=[a].[studentid]
                LEFT JOIN [tbl_Division] [d] ON [d].[ID]=[a].[DivisionID]
                WHERE [a].[admissionyear]=@AcademicYear AND [a].[courseid]=@CourseID AND [a].[StatusID]=1 ORDER BY [Name]";
            DataTable table = new DataTable("Students");
            try
            {
                using (SqlDataAdapter da = new SqlDataAdapter(sql, CS))
                {
                    da.SelectCommand.Parameters.AddWithValue("@AcademicYear", cmbAcademicYear.SelectedValue ?? DBNull.Value);
                    da.SelectCommand.Parameters.AddWithValue("@CourseID", cmbCourseID.SelectedValue ?? DBNull.Value);
                    da.Fill(table);
                }
            }
            catch (SqlException ex)
            {
                MessageBox.Show(ex.Message, "error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            dataGridView1.DataSource = table;
            // The first four columns are the keys the screens save by; Name and Division are only shown.
            for (int i = 0; i < dataGridView1.Columns.Count; i++)
            {
                // For example, with columns {"RollNumber"}, indices 0 to 3 are hidden, Name and
                // Division are shown read-only, and only index 6, RollNumber, can be edited.
                dataGridView1.Columns[i].Visible = i > 3;
                dataGridView1.Columns[i].ReadOnly = i < 6;
            }
        }

        private void cmdNumber_Click(object sender, EventArgs e)
        {
            int start;
            // TryParse rejects blank or non-numeric text. A negative start is accepted.
            if (!int.TryParse(txtStart.Text, out start))
            {
                MessageBox.Show("Please enter the start number.");
                txtStart.Focus();
                return;
            }
            // Rows are numbered in the order the grid shows them now. Starting from 5 with three
            // rows gives 5, 6 and 7.
            foreach (DataGridViewRow row in dataGridView1.Rows)
                row.Cells[columns[0]].Value = start++;
        }

        /// <summary>The students selected in the grid; null, after a message, when there are none.</summary>
        protected List<DataGridViewRow> SelectedStudents()
        {
            List<DataGridViewRow> rows = new List<DataGridViewRow>();
            // The rows are returned in grid order, not in the order they were selected.
            foreach (DataGridViewRow row in dataGridView1.Rows)
                if (row.Selected)
                    rows.Add(row);
            if (rows.Count == 0)
            {
                MessageBox.Show("Please select the students.", Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return null;
            }
            return rows;
        }

        private void cmdSave_Click(object sender, EventArgs e)
        {
            // EndEdit commits a cell that is still being edited, so its value is included in the
            // save.
            dataGridView1.EndEdit();
            if (dataGridView1.Rows.Count == 0)
            {
                MessageBox.Show("Please show the students of a class.", Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            try
            {
                // A false return skips the "Saved" message and the reload, so the grid keeps the
                // values the user typed.
                if (!SaveRows())
                    return;
                MessageBox.Show("Saved");
            }
            catch (SqlException ex)
            {
                MessageBox.Show(ex.Message, "error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            // This reload also runs after an SqlException, which replaces any grid values that
            // were not written.
            LoadStudents();
        }

        /// <summary>Writes the screen's columns of every listed admission; false when refused.</summary>
        protected virtual bool SaveRows()
        {
            // Each row is a separate UPDATE on its own connection. If one row fails, the rows
            // before it stay written and the loop ends.
            foreach (DataGridViewRow row in dataGridView1.Rows)
            {
                // Empty cells become DBNull, because a parameter whose value is null is not sent
                // to the server.
                object[] values = Array.ConvertAll(columns, c => row.Cells[c].Value ?? DBNull.Value);
                Update(row, columns, values);
            }
            return true;
        }

        /// <summary>Sets the columns of the row's admission (and GRN on its student where the screen says so).</summary>
        protected void Update(DataGridViewRow row, string[] names, object[] values)
        {
            using (SqlConnection SqlCon = new SqlConnection(CS))
            using (SqlCommand SqlCom = new SqlCommand("", SqlCon))
            {
                List<string> sets = new List<string>();
                // Names and values pair up by position. For example, {"RollNumber","DivisionID"}
                // gives SET [RollNumber]=@P0,[DivisionID]=@P1.
                for (int i = 0; i < names.Length; i++)
                {
                    SqlCom.Parameters.AddWithValue("@P" + i, values[i]);
                    sets.Add("[" + names[i] + "]=@P" + i);
                }
                SqlCom.Parameters.AddWithValue("@admissionID", row.Cells["admissionID"].Value);
                SqlCom.Parameters.AddWithValue("@studentID", row.Cells["studentid"].Value);
                SqlCom.CommandText = "UPDATE [tbl_Admission] SET " + string.Join(",", sets) + " WHERE [admissionID]=@admissionID";
                // The student update runs in the same batch and the same ExecuteNonQuery, and
                // reuses @P0.
                if (SaveToStudent)
                    SqlCom.CommandText += "; UPDATE [tbl_Student] SET [GRN]=@P0 WHERE [studentID]=@studentID";
                SqlCon.Open();
                SqlCom.ExecuteNonQuery();
            }
        }

        private void cmdClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }


        /// <summary>
        /// The grid is added first, then the top panel, then the button bar. The two panels take
        /// their edges before the grid fills the middle. DataError names the column whose typed
        /// value could not be converted.
        /// </summary>
        private void InitializeComponent()
        {
            this.panelTop = new FlowLayoutPanel();
            this.dataGridView1 = new DataGridView();
            FlowLayoutPanel panelButtons = new FlowLayoutPanel();
            this.cmdShow = Frm_Master.NewButton("cmdShow", "S&how", new EventHandler(this.cmdShow_Click));
            this.cmdSave = Frm_Master.NewButton("cmdSave", "&Save", new EventHandler(this.cmdSave_Click));
            this.cmdClose = Frm_Master.NewButton("cmdClose", "&Close", new EventHandler(this.cmdClose_Click));
            this.SuspendLayout();
            this.panelTop.Dock = DockStyle.Top;
            this.panelTop.AutoSize = true;
            this.panelTop.Padding = new Padding(4);
            this.panelTop.Name = "panelTop";
            panelButtons.Dock = DockStyle.Bottom;
            panelButtons.AutoSize = true;
            panelButtons.Padding = new Padding(8, 4, 0, 4);
            panelButtons.Controls.AddRange(new Control[] { this.cmdSave, this.cmdClose });
            this.dataGridView1.Dock = DockStyle.Fill;
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.AllowUserToDeleteRows = false;
            this.dataGridView1.RowHeadersVisible = false;
            this.dataGridView1.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dataGridView1.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            this.dataGridView1.BackgroundColor = Color.White;
            this.dataGridView1.DataError += (s, e) => MessageBox.Show("Please enter a valid " + dataGridView1.Columns[e.ColumnIndex].HeaderText + ".");
            this.ClientSize = new Size(900, 550);
            this.Controls.Add(this.dataGridView1);
            this.Controls.Add(this.panelTop);
            this.Controls.Add(panelButtons);
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Load += new EventHandler(this.Frm_Assign_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
