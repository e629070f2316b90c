/*
 * Builds an editor for one database table at run time. A derived screen's constructor registers
 * fields, and each one adds a captioned control to the top panel and a Field record to the list.
 * On Load the lookup combos are filled, the grid lists the table, and the controls are cleared. A
 * grid click copies a row into the controls and sets EditID, so Save passes SaveRow either a fresh
 * ID or EditID. After every save or delete the grid is reloaded and the controls cleared, which
 * puts EditID back to 0.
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
    /// The list editor of one table: a row of fields above a grid of the table's rows. Clicking a
    /// row loads it for edit; Save inserts it under the next ID (MAX+1) or updates it by its ID;
    /// Delete asks first. A screen names its title, table, key and fields, and overrides SaveRow
    /// where its Cls class saves the row.
    /// </summary>
    public class Frm_Master : Form
    {
        /// <summary>
        /// One registered input: its column, caption and control, the optional Fill action run at
        /// Load, and the checks Save applies to it.
        /// </summary>
        private class Field
        {
            public string Column, Caption;
            public Control Box;
            public Action Fill;
            public bool Required, Unique;
        }

        /// <summary>
        /// Registration order is also panel order, the order Save checks fields in, the first
        /// control focused on New, and the column order of SaveRow's SQL.
        /// </summary>
        private readonly List<Field> fields = new List<Field>();
        /// <summary>
        /// Both names go between square brackets into every statement this form builds; they are
        /// set once, in the constructor.
        /// </summary>
        protected readonly string TableName, KeyColumn;
        /// <summary>The ID of the row loaded for edit; 0 while a new row is typed.</summary>
        protected int EditID;
        private FlowLayoutPanel panelFields;
        private FlowLayoutPanel panelButtons;
        private Button cmdNew;
        private Button cmdSave;
        private Button cmdDelete;
        private Button cmdClose;
        private DataGridView dataGridView1;

        /// <summary>
        /// The base constructor runs before a derived constructor's body, so panelFields already
        /// exists when the screen calls AddText and the other Add methods.
        /// </summary>
        public Frm_Master(string title, string tableName, string keyColumn)
        {
            InitializeComponent();
            Text = title;
            TableName = tableName;
            KeyColumn = keyColumn;
        }

        /// <summary>
        /// Read again from the configuration on every use; a missing "DBX" entry throws here.
        /// </summary>
        protected static string CS
        {
            get { return ConfigurationManager.ConnectionStrings["DBX"].ConnectionString; }
        }

        #region Fields

        /// <summary>
        /// The box is named "txt" plus the column, and its value is the trimmed text.
        /// </summary>
        protected void AddText(string column, string caption, bool required, bool unique)
        {
            AddField(new TextBox { Width = 200 }, "txt", column, caption, required, unique);
        }

        /// <summary>A required choice from a lookup table, listed by Functions.FillCombobox when the screen loads.</summary>
        protected void AddCombo(string column, string caption, string tableName, string valueMember, string displayMember)
        {
            // DropDownList stops free typing, so a combo with nothing chosen gives SelectedValue
            // null, which Value turns into DBNull; Convert.ToString of DBNull is "", and the
            // required check refuses it.
            ComboBox cb = new ComboBox { Width = 200, DropDownStyle = ComboBoxStyle.DropDownList };
            AddField(cb, "cmb", column, caption, true, false).Fill = () => Functions.FillCombobox(cb, tableName, valueMember, displayMember, "", displayMember);
        }

        /// <summary>
        /// Never required or unique; Value keeps only the date part, dropping the time of day.
        /// </summary>
        protected void AddDate(string column, string caption)
        {
            AddField(new DateTimePicker { Width = 120, Format = DateTimePickerFormat.Short }, "dtp", column, caption, false, false);
        }

        protected void AddCheck(string column, string caption)
        {
            // The caption becomes the check box's own text, and the empty caption passed on stops
            // AddCaptioned from adding a label.
            AddField(new CheckBox { Text = caption, AutoSize = true }, "chk", column, "", false, false);
        }

        /// <summary>
        /// The control is named by prefix and column, so AddCombo on "CourseID" makes
        /// "cmbCourseID".
        /// </summary>
        private Field AddField(Control box, string prefix, string column, string caption, bool required, bool unique)
        {
            box.Name = prefix + column;
            AddCaptioned(panelFields, caption, box);
            Field field = new Field { Column = column, Caption = caption, Box = box, Required = required, Unique = unique };
            fields.Add(field);
            return field;
        }

        /// <summary>Adds the caption and its box to the panel in one cell, so that a wrapping row never parts them.</summary>
        internal static void AddCaptioned(FlowLayoutPanel panel, string caption, Control box)
        {
            FlowLayoutPanel cell = new FlowLayoutPanel { AutoSize = true, WrapContents = false, Margin = new Padding(0) };
            // An empty caption, as AddCheck passes, leaves the cell with the box alone.
            if (caption != "")
                cell.Controls.Add(new Label { Text = caption, AutoSize = true, Margin = new Padding(8, 6, 0, 0) });
            cell.Controls.Add(box);
            panel.Controls.Add(cell);
        }

        /// <summary>The value of the field for the column, as its control holds it.</summary>
        protected object Value(string column)
        {
            // The column must be one registered by an Add method; for any other, Find yields null
            // and Value(Field) throws on it.
            return Value(fields.Find(f => f.Column == column));
        }

        private static object Value(Field f)
        {
            // The type checks pick the value each kind of control holds; any other control falls
            // through to its trimmed Text.
            if (f.Box is ComboBox)
                return ((ComboBox)f.Box).SelectedValue ?? DBNull.Value;
            if (f.Box is DateTimePicker)
                return ((DateTimePicker)f.Box).Value.Date;
            if (f.Box is CheckBox)
                return ((CheckBox)f.Box).Checked;
            return f.Box.Text.Trim();
        }

        #endregion

        private void Frm_Master_Load(object sender, EventArgs e)
        {
            try
            {
                // One try wraps the whole loop, so a failing Fill skips the combos after it, but
                // the grid still loads.
                foreach (Field f in fields)
                    if (f.Fill != null)
                        f.Fill();
            }
            catch (SqlException ex)
            {
                MessageBox.Show(ex.Message, "error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            RefreshGrid();
            // Clearing after the fills leaves every combo with no selection and sets EditID to 0.
            cmdNew_Click(sender, e);
        }

        /// <summary>Lists the table's rows, showing the key and the fields' columns.</summary>
        private void RefreshGrid()
        {
            // If the query fails, the table stays empty with no columns; the grid then shows
            // nothing, and SaveRow finds neither User_ID nor DateModified.
            DataTable table = new DataTable(TableName);
            try
            {
                using (SqlDataAdapter da = new SqlDataAdapter("SELECT * FROM [" + TableName + "] ORDER BY [" + KeyColumn + "]", CS))
                {
                    da.Fill(table);
                }
            }
            catch (SqlException ex)
            {
                MessageBox.Show(ex.Message, "error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            // This DataTable stays the grid's DataSource, and SaveRow later reads its columns from
            // it.
            dataGridView1.DataSource = table;
            // Only the key and the registered columns stay visible, matched case-insensitively, so
            // "studentID" matches "StudentID"; other columns are loaded but hidden.
            foreach (DataGridViewColumn column in dataGridView1.Columns)
                column.Visible = string.Equals(column.DataPropertyName, KeyColumn, StringComparison.OrdinalIgnoreCase)
                    || fields.Exists(f => string.Equals(f.Column, column.DataPropertyName, StringComparison.OrdinalIgnoreCase));
        }

        private void dataGridView1_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // A click on the header row has RowIndex -1 and is ignored.
            if (e.RowIndex < 0)
                return;
            DataRowView row = (DataRowView)dataGridView1.Rows[e.RowIndex].DataBoundItem;
            // The key must hold an integer; a null key makes Convert.ToInt32 throw.
            EditID = Convert.ToInt32(row[KeyColumn]);
            foreach (Field f in fields)
            {
                object v = row[f.Column];
                // A null date shows today, a null flag shows unchecked, and a null text shows "".
                if (f.Box is ComboBox)
                    ((ComboBox)f.Box).SelectedValue = v;
                else if (f.Box is DateTimePicker)
                    ((DateTimePicker)f.Box).Value = v is DateTime ? (DateTime)v : DateTime.Today;
                else if (f.Box is CheckBox)
                    ((CheckBox)f.Box).Checked = v != DBNull.Value && Convert.ToBoolean(v);
                else
                    f.Box.Text = Convert.ToString(v);
            }
        }

        private void cmdNew_Click(object sender, EventArgs e)
        {
            // With 0 here, Save inserts instead of updating.
            EditID = 0;
            foreach (Field f in fields)
            {
                if (f.Box is ComboBox)
                {
                    // Under Mono a data-bound list drops its selection only when told a second time.
                    ((ComboBox)f.Box).SelectedIndex = -1;
                    ((ComboBox)f.Box).SelectedIndex = -1;
                }
                else if (f.Box is DateTimePicker)
                    ((DateTimePicker)f.Box).Value = DateTime.Today;
                else if (f.Box is CheckBox)
                    ((CheckBox)f.Box).Checked = false;
                else
                    f.Box.Text = "";
            }
            if (fields.Count > 0)
                fields[0].Box.Focus();
        }

        /// <summary>
        /// Refuses an empty required field and a value already in another row of a unique column,
        /// then saves the row: "New" under the next ID, "Edit" under the loaded one.
        /// </summary>
        private void cmdSave_Click(object sender, EventArgs e)
        {
            foreach (Field f in fields)
            {
                string message = null;
                // A check box gives "True" or "False" and a date is never empty, so the required
                // check only bites on text boxes and combos. The unique count leaves out the row
                // whose key is EditID: editing row 5 with "R10" counts only other rows holding
                // "R10".
                if (f.Required && Convert.ToString(Value(f)) == "")
                    message = "Please enter " + f.Caption + ".";
                else if (f.Unique && Functions.ScalarInt("SELECT COUNT(*) FROM [" + TableName + "] WHERE [" + f.Column + "]=@Value AND [" + KeyColumn + "]<>@ID",
                    new SqlParameter("@Value", Value(f)), new SqlParameter("@ID", EditID)) > 0)
                    message = f.Caption + " already exists.";
                // The first failing field stops the loop, and that field gets the focus.
                if (message != null)
                {
                    MessageBox.Show(message, Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    f.Box.Focus();
                    return;
                }
            }
            try
            {
                // Only an EditID of 0 asks for a new ID; a loaded row keeps its own.
                if (EditID == 0)
                    SaveRow(Functions.GetNewIDWithWhere(TableName, KeyColumn, ""), "New");
                else
                    SaveRow(EditID, "Edit");
                // The message shows only when SaveRow returned without throwing.
                MessageBox.Show("Saved");
            }
            catch (SqlException ex)
            {
                MessageBox.Show(ex.Message, "error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            // The grid is reloaded and the controls cleared whether the save succeeded or not.
            RefreshGrid();
            cmdNew_Click(sender, e);
        }

        /// <summary>
        /// Inserts ("New") or updates ("Edit") the row of the ID with the fields' values, and the
        /// user and time where the table has User_ID and DateModified.
        /// </summary>
        protected virtual void SaveRow(int id, string N_E)
        {
            // RefreshGrid runs at Load, before any save can happen, so the table's columns are
            // known here.
            DataTable table = (DataTable)dataGridView1.DataSource;
            // The column and value lists are kept index for index.
            List<string> columns = fields.ConvertAll(f => f.Column);
            List<object> values = fields.ConvertAll(f => Value(f));
            // These two columns are saved only when the table has them.
            if (table.Columns.Contains("User_ID"))
            {
                columns.Add("User_ID");
                values.Add(Statics.UserID);
            }
            if (table.Columns.Contains("DateModified"))
            {
                columns.Add("DateModified");
                values.Add(DateTime.Now);
            }
            using (SqlConnection SqlCon = new SqlConnection(CS))
            using (SqlCommand SqlCom = new SqlCommand("", SqlCon))
            {
                // Example with fields firstname and lastname and a User_ID column: INSERT INTO [T]
                // ([Key],[firstname],[lastname],[User_ID]) VALUES (@ID,@P0,@P1,@P2).
                List<string> names = new List<string>(), sets = new List<string>();
                for (int i = 0; i < columns.Count; i++)
                {
                    SqlCom.Parameters.AddWithValue("@P" + i, values[i]);
                    names.Add("@P" + i);
                    sets.Add("[" + columns[i] + "]=@P" + i);
                }
                // @ID is the inserted key for "New" and the WHERE value for "Edit".
                SqlCom.Parameters.AddWithValue("@ID", id);
                // Any N_E other than "New" builds the UPDATE.
                SqlCom.CommandText = N_E == "New"
                    ? "INSERT INTO [" + TableName + "] ([" + KeyColumn + "],[" + string.Join("],[", columns) + "]) VALUES (@ID," + string.Join(",", names) + ")"
                    : "UPDATE [" + TableName + "] SET " + string.Join(",", sets) + " WHERE [" + KeyColumn + "]=@ID";
                // The using blocks close the connection even when ExecuteNonQuery throws, and the
                // SqlException reaches cmdSave_Click's catch.
                SqlCon.Open();
                SqlCom.ExecuteNonQuery();
            }
        }

        private void cmdDelete_Click(object sender, EventArgs e)
        {
            // Deleting needs a row loaded by a grid click.
            if (EditID == 0)
            {
                MessageBox.Show("Please select a row to delete.");
                return;
            }
            // Only a Yes answer goes on to delete.
            if (MessageBox.Show("Do you want to delete this record?", Text, MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                return;
            try
            {
                Functions.DeleteRecordsFromTable(TableName, KeyColumn, EditID);
            }
            catch (SqlException ex)
            {
                MessageBox.Show(ex.Message, "error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            // Reloading and clearing here also happen after a failed delete.
            RefreshGrid();
            cmdNew_Click(sender, e);
        }

        private void cmdClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>A button of the screens' button rows, wired to its handler.</summary>
        internal static Button NewButton(string name, string text, EventHandler click)
        {
            // Every button gets the same 90 by 28 size.
            Button button = new Button { Name = name, Text = text, Size = new Size(90, 28) };
            button.Click += click;
            return button;
        }

        /// <summary>
        /// Docking takes the last-added control first, so panelFields sits on top, panelButtons
        /// below it, and the grid fills the rest; the grid is read-only, so rows change only
        /// through the fields.
        /// </summary>
        private void InitializeComponent()
        {
            this.panelFields = new FlowLayoutPanel();
            this.panelButtons = new FlowLayoutPanel();
            this.dataGridView1 = new DataGridView();
            this.cmdNew = NewButton("cmdNew", "&New", new EventHandler(this.cmdNew_Click));
            this.cmdSave = NewButton("cmdSave", "&Save", new EventHandler(this.cmdSave_Click));
            this.cmdDelete = NewButton("cmdDelete", "&Delete", new EventHandler(this.cmdDelete_Click));
            this.cmdClose = NewButton("cmdClose", "&Close", new EventHandler(this.cmdClose_Click));
            this.SuspendLayout();
            this.panelFields.Dock = DockStyle.Top;
            this.panelFields.AutoSize = true;
            this.panelFields.Padding = new Padding(4);
            this.panelFields.Name = "panelFields";
            this.panelButtons.Dock = DockStyle.Top;
            this.panelButtons.AutoSize = true;
            this.panelButtons.Padding = new Padding(8, 0, 0, 4);
            this.panelButtons.Name = "panelButtons";
            this.panelButtons.Controls.AddRange(new Control[] { this.cmdNew, this.cmdSave, this.cmdDelete, this.cmdClose });
            this.dataGridView1.Dock = DockStyle.Fill;
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.ReadOnly = true;
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.AllowUserToDeleteRows = false;
            this.dataGridView1.RowHeadersVisible = false;
            this.dataGridView1.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dataGridView1.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            this.dataGridView1.BackgroundColor = Color.White;
            this.dataGridView1.CellClick += new DataGridViewCellEventHandler(this.dataGridView1_CellClick);
            this.ClientSize = new Size(800, 500);
            this.Controls.Add(this.dataGridView1);
            this.Controls.Add(this.panelButtons);
            this.Controls.Add(this.panelFields);
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Load += new EventHandler(this.Frm_Master_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
