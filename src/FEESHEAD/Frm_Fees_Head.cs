/*
 * Edits the fee structure of one transaction type, picked through combo boxes that a subclass adds
 * with AddChoice. Each choice is tied to a tbl_Fees_Head_Master column. Every query goes through
 * Table, which binds the type and all four column values as parameters, using 0 or '-' for a
 * choice the screen lacks. The form switches between selection mode, where the choices and View
 * are enabled, and edit mode, where the grid and the Save, Delete and Recreate buttons are;
 * ControlEnDs does the switching. Rows are written one at a time through ClsFeesHeadMaster and
 * ClsFeesHeadMasterExam.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;

namespace CMS.FEESHEAD
{
    /// <summary>
    /// The fee heads of one transaction type, kept as Frm_Prospectus_Fees_Head keeps them: the
    /// screen's choices (course, fee type, academic year, exam class) pick a structure; Show lists
    /// it, or offers to create it from the type's head types (tbl_FeesHeadType) at amount 0; the
    /// amounts are edited in the grid and saved through ClsFeesHeadMasterExam. A choice the screen
    /// lacks is written as Frm_Prospectus_Fees_Head writes it (0, year "-"). With AllCourses the
    /// structures of every course are listed together, and created for each course that has none.
    /// </summary>
    public class Frm_Fees_Head : Form
    {
        private readonly int TranTypeID;
        /// <summary>
        /// Read whenever View, RefreshGrid or CreateHeads runs. When true, every course's
        /// structures are listed together, the course column is shown, and a structure is created
        /// for each course that has none.
        /// </summary>
        protected bool AllCourses;
        // The choices in order, by the tbl_Fees_Head_Master column each one fills.
        private readonly List<KeyValuePair<string, ComboBox>> choices = new List<KeyValuePair<string, ComboBox>>();
        /// <summary>
        /// Maps each combo to its caption, for the 'Please enter …' warning in View.
        /// </summary>
        private readonly Dictionary<ComboBox, string> captions = new Dictionary<ComboBox, string>();
        private FlowLayoutPanel panelChoices;
        private FlowLayoutPanel panelButtons;
        private DataGridView dataGridView2;
        private Label lblTotal;
        private Button cmdShow;
        private Button cmdSave;
        private Button cmdDelete;
        private Button cmdRecreate;
        private Button cmdExit;

        public Frm_Fees_Head(string title, int tranTypeId)
        {
            InitializeComponent();
            Text = title;
            TranTypeID = tranTypeId;
            // Only the admission structure has single heads to delete.
            cmdDelete.Visible = tranTypeId == 1;
        }

        /// <summary>
        /// Read on every use, so each query and statement opens a fresh connection from the DBX
        /// connection string.
        /// </summary>
        private static string CS
        {
            get { return ConfigurationManager.ConnectionStrings["DBX"].ConnectionString; }
        }

        #region Choices

        /// <summary>
        /// Adds a captioned combo to the top panel and records its column, so RefreshGrid, Value
        /// and Table can bind it. The SQL kept in Tag must return the value column first and the
        /// display column second. FillChoice runs it at load, and again for the exam class whenever
        /// the course changes.
        /// </summary>
        protected ComboBox AddChoice(string column, string caption, string sql)
        {
            ComboBox cb = new ComboBox { Name = "cmb" + column, Width = 180, DropDownStyle = ComboBoxStyle.DropDownList, Tag = sql };
            Frm_Master.AddCaptioned(panelChoices, caption, cb);
            // A new combo would otherwise land after View; moving View to the last index keeps it
            // at the end of the row.
            panelChoices.Controls.SetChildIndex(cmdShow, panelChoices.Controls.Count - 1);
            choices.Add(new KeyValuePair<string, ComboBox>(column, cb));
            captions[cb] = caption;
            return cb;
        }

        protected void AddCourse()
        {
            AddChoice("CourseID", "Course", "SELECT [courseid],[coursename] FROM [tbl_Course] ORDER BY [coursename]");
        }

        protected void AddFeesType()
        {
            AddChoice("FeesTypeID", "Fee Type", "SELECT [feestypeid],[feestype] FROM [tbl_Fees_Type] ORDER BY [feestype]");
        }

        /// <summary>The default year first, and preselected.</summary>
        protected void AddAcademicYear()
        {
            // The year is both the value and the text. Sorting by defaultYear DESC puts the
            // default year at index 0, which FillChoice leaves selected.
            AddChoice("AcademicYear", "Academic Year", "SELECT [AcademicYear],[AcademicYear] AS [Year] FROM [tbl_AcademicYear] ORDER BY [defaultYear] DESC,[AcademicYear] DESC");
        }

        /// <summary>The exam classes (tbl_Course_Exam) of the chosen course.</summary>
        protected void AddExamClass()
        {
            // Must be called after AddCourse. Otherwise Choice returns null, and attaching the
            // handler throws a NullReferenceException.
            ComboBox course = Choice("CourseID");
            ComboBox exam = AddChoice("ExamClassId", "Exam Class", "SELECT [Id],[CourseExam] FROM [tbl_Course_Exam] WHERE [CourseID]=@CourseID ORDER BY [Id]");
            // Every change of course reruns the exam query with the new @CourseID, and the exam
            // selection is cleared.
            course.SelectedIndexChanged += (s, e) => FillChoice(exam);
        }

        private ComboBox Choice(string column)
        {
            // Find returns a default pair when no entry has the column, so the result is null for
            // a choice the screen lacks.
            return choices.Find(c => c.Key == column).Value;
        }

        /// <summary>The chosen value for the column, or what a screen without that choice writes.</summary>
        private object Value(string column)
        {
            // An added combo with no selection gives null, which Table sends as DBNull. An absent
            // choice gives 0, or '-' for the year.
            ComboBox cb = Choice(column);
            if (cb != null)
                return cb.SelectedValue;
            return column == "AcademicYear" ? (object)"-" : 0;
        }

        private void FillChoice(ComboBox cb)
        {
            // Columns are taken by position, so the Tag query's first column becomes the value and
            // its second the text. The query sees the current choices as parameters, which is how
            // the exam list follows the course.
            DataTable table = Table((string)cb.Tag);
            cb.ValueMember = table.Columns[0].ColumnName;
            cb.DisplayMember = table.Columns[1].ColumnName;
            cb.DataSource = table;
            // A course or fee type waits for the user; the year keeps the default one.
            if (cb.Name != "cmbAcademicYear")
                cb.SelectedIndex = -1;
        }

        /// <summary>Runs a query with the screen's type and chosen values as @parameters.</summary>
        private DataTable Table(string sql)
        {
            DataTable table = new DataTable();
            using (SqlDataAdapter da = new SqlDataAdapter(sql, CS))
            {
                // Every query receives all five parameters, whether or not it uses them. A null
                // selection is sent as DBNull, and an equality test with it matches no row.
                da.SelectCommand.Parameters.AddWithValue("@TranTypeID", TranTypeID);
                foreach (string column in new[] { "CourseID", "FeesTypeID", "AcademicYear", "ExamClassId" })
                    da.SelectCommand.Parameters.AddWithValue("@" + column, Value(column) ?? DBNull.Value);
                da.Fill(table);
            }
            return table;
        }

        #endregion

        private void Frm_Fees_Head_Load(object sender, EventArgs e)
        {
            try
            {
                // Filled in the order the choices were added. No course is selected at this point,
                // so an exam class list stays empty until the course changes.
                foreach (KeyValuePair<string, ComboBox> choice in choices)
                    FillChoice(choice.Value);
            }
            catch (SqlException ex)
            {
                MessageBox.Show(ex.Message, "error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            // Starts in selection mode, even when a list failed to load.
            ControlEnDs(true);
        }

        /// <summary>The structure's rows: those of the type and of every chosen value.</summary>
        private void RefreshGrid()
        {
            // Adds one equality per added choice, so the grid shows a single structure. For
            // example, choices for course, fee type and year give ' AND [m].[CourseID]=@CourseID
            // AND [m].[FeesTypeID]=@FeesTypeID AND …'. A screen without a course choice matches
            // every course.
            string where = "";
            foreach (KeyValuePair<string, ComboBox> choice in choices)
                where += " AND [m].[" + choice.Key + "]=@" + choice.Key;
            DataTable table = Table(@"SELECT [m].[FeesHeadMasterID],[m].[CourseID],[m].[srno],[c].[coursename],[h].[FeesHeadName],[m].[FeesHeadAmount]
                FROM [tbl_Fees_Head_Master] [m] INNER JOIN [tbl_FeesHeadType] [h] ON [h].[FeesHeadTypeID]=[m].[FeesHeadTypeID]
                LEFT JOIN [tbl_Course] [c] ON [c].[courseid]=[m].[CourseID]
                WHERE [m].[TranTypeID]=@TranTypeID" + where + " ORDER BY [c].[coursename],[m].[FeesHeadMasterID],[m].[srno]");
            dataGridView2.DataSource = table;
            // Only the amount is editable. The hidden ID and course still identify each row for
            // Save and Recreate.
            foreach (DataGridViewColumn column in dataGridView2.Columns)
                column.ReadOnly = column.Name != "FeesHeadAmount";
            dataGridView2.Columns["FeesHeadMasterID"].Visible = false;
            dataGridView2.Columns["CourseID"].Visible = false;
            dataGridView2.Columns["coursename"].Visible = AllCourses;
            dataGridView2.Columns["srno"].HeaderText = "Sr. No.";
            dataGridView2.Columns["coursename"].HeaderText = "Course";
            dataGridView2.Columns["FeesHeadName"].HeaderText = "Fees Head";
            dataGridView2.Columns["FeesHeadAmount"].HeaderText = "Amount";
            // Compute returns DBNull when there are no rows, and that is shown as 0.
            object total = table.Compute("SUM([FeesHeadAmount])", "");
            lblTotal.Text = "Total: " + (total == DBNull.Value ? 0m : total);
        }

        /// <summary>
        /// Refuses a missing choice, then shows the structure, offering to create it when there is
        /// none (with AllCourses, for each course without one), and switches the form into edit mode.
        /// </summary>
        private void cmdShow_Click(object sender, EventArgs e)
        {
            // Every added choice must have a value; a choice the screen lacks is never checked.
            foreach (KeyValuePair<string, ComboBox> choice in choices)
                if (choice.Value.SelectedValue == null)
                {
                    MessageBox.Show("Please enter " + captions[choice.Value] + ".", Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    choice.Value.Focus();
                    return;
                }
            try
            {
                // Loaded once here to see whether the structure exists, and again at the end to
                // show whatever was created.
                RefreshGrid();
                // With AllCourses, the courses that have no structure yet.
                DataTable missing = AllCourses ? Table(@"SELECT [courseid] FROM [tbl_Course] [c] WHERE NOT EXISTS (SELECT * FROM [tbl_Fees_Head_Master] [m]
                    WHERE [m].[CourseID]=[c].[courseid] AND [m].[TranTypeID]=@TranTypeID AND [m].[FeesTypeID]=@FeesTypeID AND [m].[AcademicYear]=@AcademicYear)") : null;
                // The offer is made when the chosen structure is empty or, with AllCourses, when
                // some course lacks one; in the second case the grid may already show other
                // courses. The NOT EXISTS check does not look at ExamClassId.
                if (dataGridView2.Rows.Count == 0 || missing != null && missing.Rows.Count > 0)
                {
                    if (dataGridView2.Rows.Count == 0)
                        MessageBox.Show("No Data  Found");
                    if (MessageBox.Show("Do you want to Add New Fees Head?", "Error", MessageBoxButtons.YesNo) == DialogResult.Yes)
                    {
                        // Passing 0 makes CreateHeads take a new ID for each call, so each course
                        // gets its own FeesHeadMasterID.
                        if (!AllCourses)
                            CreateHeads(0, Convert.ToInt32(Value("CourseID")));
                        else
                            foreach (DataRow course in missing.Rows)
                                CreateHeads(0, Convert.ToInt32(course[0]));
                        MessageBox.Show("Head Added Successfully.");
                    }
                }
                RefreshGrid();
            }
            catch (SqlException ex)
            {
                MessageBox.Show(ex.Message, "error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // Switches to edit mode even when nothing was created. Recreate, which ControlEnDs has
            // just enabled, is then left enabled only when the grid has rows.
            ControlEnDs(false);
            cmdRecreate.Enabled = dataGridView2.RowCount > 0;
        }

        /// <summary>
        /// Writes one row per head type of the transaction type for the course, srno its position
        /// and amount 0, under masterId, or under a new ID (MAX+1) when masterId is 0. A new
        /// admission structure also gets its tbl_Fees_Head_Master_Data row.
        /// </summary>
        private void CreateHeads(int masterId, int course)
        {
            // Takes the head types in ID order, and each one's position becomes its srno: head
            // types 4, 7 and 9 give srno 1, 2 and 3.
            DataTable heads = Table("SELECT [FeesHeadTypeID] FROM [tbl_FeesHeadType] WHERE [TranTypeID]=@TranTypeID ORDER BY [FeesHeadTypeID]");
            // All rows of one structure share this ID; only srno tells them apart.
            int id = masterId != 0 ? masterId : Functions.GetNewIDWithWhere("tbl_Fees_Head_Master", "FeesHeadMasterID", "");
            for (int j = 0; j < heads.Rows.Count; j++)
            {
                ClsFeesHeadMaster vFeesHeadMaster = new ClsFeesHeadMaster();
                vFeesHeadMaster.FeesHeadMasterID = id;
                vFeesHeadMaster.srno = j + 1;
                vFeesHeadMaster.CourseID = course;
                // Fee type, exam class and year come from the current choices through Value, so a
                // screen without them writes 0 and '-'.
                vFeesHeadMaster.FeesTypeID = Convert.ToInt32(Value("FeesTypeID"));
                vFeesHeadMaster.FeesHeadTypeID = Convert.ToInt32(heads.Rows[j][0]);
                vFeesHeadMaster.FeesHeadAmount = 0;
                vFeesHeadMaster.User_ID = Statics.UserID;
                vFeesHeadMaster.DateModified = DateTime.Now;
                vFeesHeadMaster.TranTypeID = TranTypeID;
                vFeesHeadMaster.ExamClassId = Convert.ToInt32(Value("ExamClassId"));
                vFeesHeadMaster.AcademicYear = Convert.ToString(Value("AcademicYear"));
                vFeesHeadMaster.Insert(vFeesHeadMaster, "New");
            }
            // Only a new admission structure gets a data row, always with ExamClassId 0. Recreate
            // passes the existing ID, so no second data row is written.
            if (TranTypeID == 1 && masterId == 0)
                Execute(@"INSERT INTO [tbl_Fees_Head_Master_Data] ([FeesHeadMasterID],[CourseID],[FeesTypeID],[TranTypeID],[ExamClassId],[AcademicYear])
                    VALUES (@ID,@CourseID,@FeesTypeID,@TranTypeID,0,@AcademicYear)", id, 0, course);
        }

        /// <summary>
        /// Runs one statement with the given ID, srno and course, plus the screen's type, fee type
        /// and year. Each statement uses only the parameters it names.
        /// </summary>
        private void Execute(string sql, int id, int srno, int course)
        {
            using (SqlConnection SqlCon = new SqlConnection(CS))
            using (SqlCommand SqlCom = new SqlCommand(sql, SqlCon))
            {
                SqlCom.Parameters.AddWithValue("@ID", id);
                SqlCom.Parameters.AddWithValue("@srno", srno);
                SqlCom.Parameters.AddWithValue("@CourseID", course);
                SqlCom.Parameters.AddWithValue("@FeesTypeID", Value("FeesTypeID"));
                SqlCom.Parameters.AddWithValue("@TranTypeID", TranTypeID);
                SqlCom.Parameters.AddWithValue("@AcademicYear", Value("AcademicYear"));
                SqlCon.Open();
                SqlCom.ExecuteNonQuery();
            }
        }

        /// <summary>Refuses an empty amount, then writes back each row's amount.</summary>
        private void cmdSave_Click(object sender, EventArgs e)
        {
            // Commits the cell being edited, so its value is in the grid before the check.
            dataGridView2.EndEdit();
            // Every amount is checked before any is written, so one empty cell means nothing is
            // saved.
            foreach (DataGridViewRow row in dataGridView2.Rows)
                if (row.Cells["FeesHeadAmount"].Value == null || row.Cells["FeesHeadAmount"].Value == DBNull.Value)
                {
                    MessageBox.Show("Please enter Amount.", Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    dataGridView2.CurrentCell = row.Cells["FeesHeadAmount"];
                    return;
                }
            foreach (DataGridViewRow row in dataGridView2.Rows)
            {
                ClsFeesHeadMasterExam vFeesHeadMaster = new ClsFeesHeadMasterExam();
                vFeesHeadMaster.FeesHeadMasterID = Convert.ToInt32(row.Cells["FeesHeadMasterID"].Value);
                vFeesHeadMaster.srno = Convert.ToInt32(row.Cells["srno"].Value);
                vFeesHeadMaster.FeesHeadAmount = Convert.ToDecimal(row.Cells["FeesHeadAmount"].Value);
                vFeesHeadMaster.User_ID = Statics.UserID;
                vFeesHeadMaster.DateModified = DateTime.Now;
                // One UPDATE per row, keyed by FeesHeadMasterID and srno; with AllCourses this
                // covers every course in the grid.
                vFeesHeadMaster.Insert(vFeesHeadMaster, "Edit");
            }
            MessageBox.Show("Saved");
            RefreshGrid();
            // Returns to selection mode for the next structure.
            ControlEnDs(true);
        }

        /// <summary>Deletes the selected head of the structure, and the structure's data row with its last head.</summary>
        private void cmdDelete_Click(object sender, EventArgs e)
        {
            if (dataGridView2.CurrentRow == null)
            {
                MessageBox.Show("Please select a row to delete.");
                return;
            }
            if (MessageBox.Show("Do you want to delete this record?", Text, MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                return;
            // Takes the ID of the row under the cursor; the srno below narrows the delete to that
            // single head.
            int id = Convert.ToInt32(dataGridView2.CurrentRow.Cells["FeesHeadMasterID"].Value);
            try
            {
                Execute("DELETE FROM [tbl_Fees_Head_Master] WHERE [FeesHeadMasterID]=@ID AND [srno]=@srno", id,
                    Convert.ToInt32(dataGridView2.CurrentRow.Cells["srno"].Value), 0);
                // Removes the data row only when no head with this ID is left. With three heads,
                // it goes on the third delete.
                Execute("DELETE FROM [tbl_Fees_Head_Master_Data] WHERE [FeesHeadMasterID]=@ID AND NOT EXISTS (SELECT * FROM [tbl_Fees_Head_Master] WHERE [FeesHeadMasterID]=@ID)", id, 0, 0);
            }
            catch (SqlException ex)
            {
                MessageBox.Show(ex.Message, "error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            // Reloaded even after an error so the grid matches the database; the form stays in
            // edit mode.
            RefreshGrid();
        }

        /// <summary>Deletes the shown structure's heads and copies the head types in again under the same ID.</summary>
        private void cmdRecreate_Click(object sender, EventArgs e)
        {
            // Takes distinct (FeesHeadMasterID, CourseID) pairs, so each shown structure is
            // rebuilt once, however many heads it has.
            DataTable shown = ((DataTable)dataGridView2.DataSource).DefaultView.ToTable(true, "FeesHeadMasterID", "CourseID");
            foreach (DataRow row in shown.Rows)
            {
                // Deletes every head with this ID, then rebuilds the structure from the current
                // head types at amount 0. Edited amounts are lost, and head types that were added
                // or removed since are taken in.
                Functions.DeleteRecordsFromTable("tbl_Fees_Head_Master", "FeesHeadMasterID", Convert.ToInt32(row[0]));
                CreateHeads(Convert.ToInt32(row[0]), Convert.ToInt32(row[1]));
            }
            MessageBox.Show("Data Udated.");
            RefreshGrid();
            ControlEnDs(true);
        }

        private void cmdExit_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>true is selection mode and false is edit mode, as in Frm_Prospectus_Fees_Head.</summary>
        private void ControlEnDs(bool Val)
        {
            cmdShow.Enabled = Val;
            foreach (KeyValuePair<string, ComboBox> choice in choices)
                choice.Value.Enabled = Val;
            cmdSave.Enabled = !Val;
            // Enabling does not show Delete, which stays hidden for types other than 1.
            cmdDelete.Enabled = !Val;
            cmdRecreate.Enabled = !Val;
            dataGridView2.Enabled = !Val;
        }


        /// <summary>
        /// Builds the layout: choices and View docked at the top, action buttons and the total at
        /// the bottom, and the grid filling the rest. The grid is added first, so the docked panels
        /// claim their edges before it fills the remaining space.
        /// </summary>
        private void InitializeComponent()
        {
            this.panelChoices = new FlowLayoutPanel();
            this.panelButtons = new FlowLayoutPanel();
            this.dataGridView2 = new DataGridView();
            this.lblTotal = new Label();
            this.cmdShow = Frm_Master.NewButton("cmdShow", "&View", new EventHandler(this.cmdShow_Click));
            this.cmdSave = Frm_Master.NewButton("cmdSave", "&Save", new EventHandler(this.cmdSave_Click));
            this.cmdDelete = Frm_Master.NewButton("cmdDelete", "&Delete", new EventHandler(this.cmdDelete_Click));
            this.cmdRecreate = Frm_Master.NewButton("cmdRecreate", "&Recreate", new EventHandler(this.cmdRecreate_Click));
            this.cmdExit = Frm_Master.NewButton("cmdExit", "&Exit", new EventHandler(this.cmdExit_Click));
            this.SuspendLayout();
            this.panelChoices.Dock = DockStyle.Top;
            this.panelChoices.AutoSize = true;
            this.panelChoices.Padding = new Padding(4);
            this.panelChoices.Name = "panelChoices";
            this.panelChoices.Controls.Add(this.cmdShow);
            this.lblTotal.AutoSize = true;
            this.lblTotal.Name = "lblTotal";
            this.lblTotal.Font = new Font("Calibri", 11.25F, FontStyle.Bold);
            this.lblTotal.Margin = new Padding(24, 8, 0, 0);
            this.panelButtons.Dock = DockStyle.Bottom;
            this.panelButtons.AutoSize = true;
            this.panelButtons.Padding = new Padding(4);
            this.panelButtons.Name = "panelButtons";
            this.panelButtons.Controls.AddRange(new Control[] { this.cmdSave, this.cmdDelete, this.cmdRecreate, this.cmdExit, this.lblTotal });
            this.dataGridView2.Dock = DockStyle.Fill;
            this.dataGridView2.Name = "dataGridView2";
            this.dataGridView2.AllowUserToAddRows = false;
            this.dataGridView2.AllowUserToDeleteRows = false;
            this.dataGridView2.AllowUserToResizeRows = false;
            this.dataGridView2.RowHeadersVisible = false;
            this.dataGridView2.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            this.dataGridView2.BackgroundColor = Color.White;
            this.ClientSize = new Size(900, 520);
            this.Controls.Add(this.dataGridView2);
            this.Controls.Add(this.panelButtons);
            this.Controls.Add(this.panelChoices);
            this.BackColor = Color.White;
            this.Font = new Font("Calibri", 11.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Load += new EventHandler(this.Frm_Fees_Head_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
