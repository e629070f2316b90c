/*
 * Records a course's daily attendance, stored as one row per student per month with one column per
 * day (D1 to D31). Show counts the month's rows for the picked month, academic year and course. If
 * rows exist, it loads the picked day's column for editing along with the absent list. If none
 * exist, it offers to create month rows for every listed student. Marks are typed in or set with
 * Assign and written back by Save, which refreshes the absent list; Generate SMS fills message
 * text for absentees, Send SMS posts it, and Print copies the grid into a report table. Every
 * query reads the picker and combos at call time, so the grid and later actions agree only while
 * those controls stay unchanged.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace CMS.Attendance
{
    public class frmAttendanceMaster : Form
    {
        private DataGridView dataGridView1;
        /// <summary>
        /// Shared typed dataset; its tbl_StudentList table feeds dataGridView3 through
        /// tblStudentListBindingSource, and each table adapter fill replaces that table's rows
        /// because ClearBeforeFill is set.
        /// </summary>
        private DS_Attendance dS_Attendance;
        private BindingSource tblAttendanceMasterBindingSource;
        private DS_AttendanceTableAdapters.tbl_AttendanceMasterTableAdapter tbl_AttendanceMasterTableAdapter;
        private DataGridViewTextBoxColumn iDDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn attendanceDateDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn academicYearDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn courseidDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn studentIDDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn rollNumberDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn d1DataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn d2DataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn d3DataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn d4DataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn d5DataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn d6DataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn d7DataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn d8DataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn d9DataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn d10DataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn d11DataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn d12DataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn d13DataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn d14DataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn d15DataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn d16DataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn d17DataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn d18DataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn d19DataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn d20DataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn d21DataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn d22DataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn d23DataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn d24DataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn d25DataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn d26DataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn d27DataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn d28DataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn d29DataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn d30DataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn d31DataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn cPDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn cADataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn cHDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn cNDataGridViewTextBoxColumn;
        private TableLayoutPanel tableLayoutPanel1;
        private Label label1;
        private Label label2;
        private Label label3;
        private DateTimePicker DTPAttendanceDate;
        private ComboBox cmbAcademicYear;
        private ComboBox cmbCourseName;
        private Button cmdShow;
        /// <summary>
        /// Main editing grid with no designer columns; its columns come from the table fillData
        /// returns, so Show, Assign, Save and Print all depend on that query's column order (index
        /// 10 is the day mark).
        /// </summary>
        private DataGridView dataGridView2;
        private Label label6;
        private BindingSource getAttendanceDataBindingSource;
        private DS_AttendanceTableAdapters.GetAttendanceDataTableAdapter getAttendanceDataTableAdapter;
        /// <summary>
        /// Bound to the student list with fixed columns; the add-attendance loop reads admissionID
        /// from cell 0 and studentid from cell 1 by position.
        /// </summary>
        private DataGridView dataGridView3;
        private DataGridViewTextBoxColumn admissionIDDataGridViewTextBoxColumn1;
        private DataGridViewTextBoxColumn studentidDataGridViewTextBoxColumn2;
        private DataGridViewTextBoxColumn courseidDataGridViewTextBoxColumn2;
        private DataGridViewTextBoxColumn admissionyearDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn statusIDDataGridViewTextBoxColumn;
        private BindingSource tblStudentListBindingSource;
        private DS_AttendanceTableAdapters.tbl_StudentListTableAdapter tbl_StudentListTableAdapter;
        private DataGridViewComboBoxColumn d1DataGridViewTextBoxColumn1;
        private Label lblDateSelected;
        private TableLayoutPanel tableLayoutPanel2;
        private TableLayoutPanel tableLayoutPanel4;
        private TableLayoutPanel tableLayoutPanel5;
        /// <summary>
        /// Absent list filled by fillAbsentData; Generate and Send SMS use cells 1 (mobile), 2
        /// (name) and 3 (message) by position.
        /// </summary>
        private DataGridView dgAbsentStudent;
        private TableLayoutPanel tableLayoutPanel6;
        private TableLayoutPanel tableLayoutPanel7;
        private Button cmdGenerateSMS;
        private Button cmdSendSMS;
        private Label label5;
        private Button cmdUpdateAttendance;
        /// <summary>
        /// Holds the designer items P, A, H and -, the same marks the day column stores.
        /// </summary>
        private ComboBox cmbAssign;
        private Button cmdAssign;
        private TableLayoutPanel tableLayoutPanel3;
        private TableLayoutPanel tableLayoutPanel8;
        private Button cmdPrintAttendance;
        private PictureBox pictureBox1;
        /// <summary>
        /// Read once when the form is built; only InsertToTemp and DeleteOldRecords use this, while
        /// the other queries look up the "DBX" string again.
        /// </summary>
        private string conStr = System.Configuration.ConfigurationManager.ConnectionStrings["DBX"].ConnectionString;
        private IContainer components = null;
        public frmAttendanceMaster()
        {
            InitializeComponent();
        }

        private void frmAttendanceMaster_Load(object sender, EventArgs e)
        {
            Functions.FillCombobox(cmbAcademicYear, "tbl_AcademicYear", "id", "AcademicYear", "", "id");
            // Queries filter on the year combo's displayed Text, not its id value, so this text
            // must match the stored AcademicYear values.
            cmbAcademicYear.Text = Statics.AcademicYear;
            Functions.FillCombobox(cmbCourseName, "tbl_Course", "courseid", "coursename", "", "coursename");
            lblDateSelected.Text = DTPAttendanceDate.Value.ToString("dddd dd-MMMM-yyyy");
        }

        private void tableLayoutPanel1_Paint(object sender, PaintEventArgs e)
        {

        }

        private void label3_Click(object sender, EventArgs e)
        {

        }

        private void cmdShow_Click(object sender, EventArgs e)
        {

            // Course is passed as SelectedValue (courseid); with nothing selected,
            // Convert.ToInt32(null) yields 0. A count above zero means the month already has rows
            // for this year and course.
            if (CheckAttendanceExists(DTPAttendanceDate.Value.ToString("yyyy-MM-dd"), cmbAcademicYear.Text, Convert.ToInt32(cmbCourseName.SelectedValue)) > 0)
            {
                fillData(DTPAttendanceDate.Value.ToString("yyyy-MM-dd"), cmbAcademicYear.Text, Convert.ToInt32(cmbCourseName.SelectedValue), dataGridView2);
                this.tbl_StudentListTableAdapter.Fill(this.dS_Attendance.tbl_StudentList, cmbAcademicYear.Text, Convert.ToInt32(cmbCourseName.SelectedValue));
                // Hides AttendanceDate through studentID (indexes 1 to 5), leaving ID, RollNumber,
                // the three name columns and the day column visible.
                for (int j = 1; j <= 5; j++)
                {
                    dataGridView2.Columns[j].Visible = false;
                }
                // Locks every column except index 10, so the day mark is the only editable cell.
                for (int i = 0; i <= 9; i++)
                {
                    dataGridView2.Columns[i].ReadOnly = true;
                }

                ShowAbsentStudentList();
            }
            else
            {
                // Loads the students first, so dataGridView3 holds the rows the insert loop walks.
                tbl_StudentListTableAdapter.Fill(dS_Attendance.tbl_StudentList, cmbAcademicYear.Text, Convert.ToInt32(cmbCourseName.SelectedValue));
                if (MessageBox.Show("Do you want to Add Attendance ?", "Attendance ? ", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    ClsAttendanceMaster mas = new ClsAttendanceMaster();
                    // Writes one master row per student-list row, refilling the same
                    // ClsAttendanceMaster object each pass. The grid is not reloaded here, so
                    // clicking Show again finds the new rows and takes the first branch.
                    for (int i = 0; i < dataGridView3.RowCount; i++)
                    {
                        // A fresh ID is requested on every pass, before that row's insert.
                        mas.ID = Functions.GetNewIDWithWhere("tbl_AttendanceMaster", "ID", "");
                        // The month's rows are keyed by the first of the month. A picker on any
                        // day of a month stores that month's day 01, which is the date the count
                        // and the fills look for.
                        mas.AttendanceDate = Convert.ToDateTime(DTPAttendanceDate.Value.ToString("yyyy-MM-01"));
                        mas.AcademicYear = cmbAcademicYear.Text;
                        mas.admissionID = Convert.ToInt32(dataGridView3.Rows[i].Cells[0].Value);
                        mas.courseid = Convert.ToInt32(cmbCourseName.SelectedValue);
                        mas.studentID = Convert.ToInt32(dataGridView3.Rows[i].Cells[1].Value);
                        mas.RollNumber = 1;
                        // Every day starts as "-", the same value cmbAssign offers for unmarked;
                        // the CP, CA, CH and CN counters start at 0.
                        mas.D1 = "-";
                        mas.D2 = "-";
                        mas.D3 = "-";
                        mas.D4 = "-";
                        mas.D5 = "-";
                        mas.D6 = "-";
                        mas.D7 = "-";
                        mas.D8 = "-";
                        mas.D9 = "-";
                        mas.D10 = "-";
                        mas.D11 = "-";
                        mas.D12 = "-";
                        mas.D13 = "-";
                        mas.D14 = "-";
                        mas.D15 = "-";
                        mas.D16 = "-";
                        mas.D17 = "-";
                        mas.D18 = "-";
                        mas.D19 = "-";
                        mas.D20 = "-";
                        mas.D21 = "-";
                        mas.D22 = "-";
                        mas.D23 = "-";
                        mas.D24 = "-";
                        mas.D25 = "-";
                        mas.D26 = "-";
                        mas.D27 = "-";
                        mas.D28 = "-";
                        mas.D29 = "-";
                        mas.D30 = "-";
                        mas.D31 = "-";
                        mas.CP = 0;
                        mas.CA = 0;
                        mas.CH = 0;
                        mas.CN = 0;
                        mas.Insert(mas,"New");
                    }
                }
            }
        }

        /// <summary>
        /// Returns one row per student for the month, with only the picked day's mark column. For
        /// example, a picker on the 17th selects D17 and filters on that month's day 01. The day is
        /// 1 to 31, so the column name always exists. Column order (names at 7 to 9, day at 10) is
        /// relied on elsewhere.
        /// </summary>
        private void fillData(string v1, string text, int v2, DataGridView Dgv)
        {
            try
            
            {
                using (System.Data.SqlClient.SqlConnection con = new System.Data.SqlClient.SqlConnection(System.Configuration.ConfigurationManager.ConnectionStrings["DBX"].ConnectionString))
                {
                    string strcomm = "";


                    DataSet ds = new DataSet();

                    strcomm = " SELECT        tbl_AttendanceMaster.ID, tbl_AttendanceMaster.AttendanceDate, tbl_AttendanceMaster.AcademicYear, tbl_AttendanceMaster.admissionID, tbl_AttendanceMaster.courseid, "
                      + "  tbl_AttendanceMaster.studentID, tbl_AttendanceMaster.RollNumber, tbl_Student.lastname as [LAST NAME], tbl_Student.firstname AS [FIRST NAME], tbl_Student.middlename AS [MIDDLE NAME], "
                      + " tbl_AttendanceMaster.D" + DTPAttendanceDate.Value.Day.ToString() + " FROM            tbl_AttendanceMaster INNER JOIN "
                      + " tbl_Student ON tbl_AttendanceMaster.studentID = tbl_Student.studentID  where AttendanceDate=@AttendanceDate AND (AcademicYear = @AcademicYear) AND (courseid = @courseid)";


                    System.Data.SqlClient.SqlDataAdapter da = new System.Data.SqlClient.SqlDataAdapter(strcomm, con);
                    da.SelectCommand.Parameters.AddWithValue("@AttendanceDate", DTPAttendanceDate.Value.ToString("yyyy-MM-01"));
                    da.SelectCommand.Parameters.AddWithValue("@AcademicYear", cmbAcademicYear.Text);
                    da.SelectCommand.Parameters.AddWithValue("@courseid", Convert.ToInt32(cmbCourseName.SelectedValue));
                    da.Fill(ds);

                    con.Close();

                    Dgv.DataSource = ds.Tables[0];
                }
            }
            catch (Exception ex)
            {
                throw;
            }
        }

        /// <summary>
        /// Same join and filter as fillData, narrowed to rows whose picked-day mark equals 'A'. The
        /// SMS column is a '-' placeholder that cmdGenerateSMS overwrites in the grid.
        /// </summary>
        private void fillAbsentData(string v1, string text, int v2, DataGridView Dgv)
        {
            try

            {
                using (System.Data.SqlClient.SqlConnection con = new System.Data.SqlClient.SqlConnection(System.Configuration.ConfigurationManager.ConnectionStrings["DBX"].ConnectionString))
                {
                    string strcomm = "";


                    DataSet ds = new DataSet();
                    
                    strcomm = " SELECT        tbl_AttendanceMaster.ID, tbl_Student.mobile as [Mobile],tbl_Student.firstname + ' ' +tbl_Student.lastname as [Student Name], '-' as SMS " +
                      " FROM            tbl_AttendanceMaster INNER JOIN "
                      + " tbl_Student ON tbl_AttendanceMaster.studentID = tbl_Student.studentID  where AttendanceDate=@AttendanceDate AND (AcademicYear = @AcademicYear) " +
                      " AND (courseid = @courseid) AND (tbl_AttendanceMaster.D" + DTPAttendanceDate.Value.Day.ToString() + "='A')";


                    System.Data.SqlClient.SqlDataAdapter da = new System.Data.SqlClient.SqlDataAdapter(strcomm, con);
                    da.SelectCommand.Parameters.AddWithValue("@AttendanceDate", DTPAttendanceDate.Value.ToString("yyyy-MM-01"));
                    da.SelectCommand.Parameters.AddWithValue("@AcademicYear", cmbAcademicYear.Text);
                    da.SelectCommand.Parameters.AddWithValue("@courseid", Convert.ToInt32(cmbCourseName.SelectedValue));
                    da.Fill(ds);

                    con.Close();

                    Dgv.DataSource = ds.Tables[0];
                }
            }
            catch (Exception ex)
            {
                throw;
            }
        }


        /// <summary>
        /// Returns the number of master rows for the month, year and course.
        /// </summary>
        private int CheckAttendanceExists(string AttendanceDate, string AcademicYear, int courseid)
        {
            int functionReturnValue = 0;
            string connectionString = "";
            System.Data.SqlClient.SqlCommand command = default(System.Data.SqlClient.SqlCommand);

            try
            {
                connectionString = System.Configuration.ConfigurationManager.ConnectionStrings["DBX"].ConnectionString;
                using (System.Data.SqlClient.SqlConnection con = new System.Data.SqlClient.SqlConnection(connectionString))
                {
                    functionReturnValue = 0;
                    command = new System.Data.SqlClient.SqlCommand();
                    command.Connection = con;
                    con.Open();
                    command.CommandText = "SELECT        COUNT(*)\r\n"
                                        + "                                    FROM             tbl_AttendanceMaster\r\n"
                                        + "                                    where        (AttendanceDate = @AttendanceDate) AND (AcademicYear = @AcademicYear) AND (courseid = @courseid)";
                    // The incoming yyyy-MM-dd string is parsed back and rewritten as the month's
                    // day 01 to match how rows are stored.
                    command.Parameters.AddWithValue("@AttendanceDate", Convert.ToDateTime(AttendanceDate).ToString("yyyy-MM-01"));
                    // A null year is sent as an empty string, which matches no stored year and
                    // gives a count of 0.
                    command.Parameters.AddWithValue("@AcademicYear", AcademicYear ?? "");
                    command.Parameters.AddWithValue("@courseid", courseid);
                    // COUNT(*) comes back as an int, so the direct cast holds.
                    functionReturnValue = (int)command.ExecuteScalar();
                }

                return functionReturnValue;
            }
            catch (Exception ex)
            {
                // On any error the user sees the message and 0 is returned, which sends cmdShow
                // into the add-attendance branch.
                MessageBox.Show(ex.Message);
                return 0;
            }
        }

        private void cmdUpdateAttendance_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("Do you want to Save Attendance ?", "Attendance ? ", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                ClsAttendanceMaster mst = new ClsAttendanceMaster();
                for (int i = 0; i < dataGridView2.RowCount; i++)
                {
                    // The day number comes from the shown day column (D7 gives 7), not from the
                    // picker, which may have moved since Show. The mark is upper-cased so that
                    // stored values match the 'A' filter in fillAbsentData.
                    mst.UpdateAttendance(Convert.ToInt32(dataGridView2.Rows[i].Cells[0].Value), Convert.ToInt32(dataGridView2.Columns[10].Name.Substring(1)), dataGridView2.Rows[i].Cells[10].Value.ToString().ToUpper());
                }
                // The confirmation shows the picker's full date, which is the date the saved
                // column was taken from only if the picker has not moved since Show.
                MessageBox.Show("Attendance Saved For Date : " + DTPAttendanceDate.Value.ToString("dd-MMM-yyyy"));

                // Refreshes the absentee list so it reflects the marks just saved.
                ShowAbsentStudentList();
            
            }
        }

        /// <summary>
        /// Sizing is applied after the fill because the grid's columns only exist once the
        /// DataTable is bound. Column 0 is the ID, and column 3 is the SMS text, which auto-sizes
        /// to fit the messages.
        /// </summary>
        private void ShowAbsentStudentList()
        {
            fillAbsentData(DTPAttendanceDate.Value.ToString("yyyy-MM-dd"), cmbAcademicYear.Text, Convert.ToInt32(cmbCourseName.SelectedValue), dgAbsentStudent);
            dgAbsentStudent.Columns[0].Width = 60;
            dgAbsentStudent.Columns[3].AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
        }

        private void dataGridView1_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {

        }

        private void dataGridView2_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {

        }

        private void dataGridView3_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {

        }

        /// <summary>
        /// Sets the picked mark in every row's day cell (index 10) in the grid only; nothing is
        /// stored until Save. With no rows loaded, the loop does nothing.
        /// </summary>
        private void cmdAssign_Click(object sender, EventArgs e)
        {
            for (int i = 0; i < dataGridView2.Rows.Count; i++)
            {
                dataGridView2.Rows[i].Cells[10].Value = cmbAssign.Text;
            }
        }

        /// <summary>
        /// Only updates the label; the grids keep showing the day loaded by the last Show.
        /// </summary>
        private void DTPAttendanceDate_ValueChanged(object sender, EventArgs e)
        {
            lblDateSelected.Text = DTPAttendanceDate.Value.ToString("dddd dd-MMMM-yyyy");
        }

        /// <summary>
        /// Builds each absentee's message with the sender id in front and the student name from
        /// cell 2; a null name adds nothing to the text.
        /// </summary>
        private void cmdGenerateSMS_Click(object sender, EventArgs e)
        {
            for (int i = 0; i < dgAbsentStudent.Rows.Count; i++)
            {
                dgAbsentStudent.Rows[i].Cells[3].Value = Statics.SenderID + " Dear Parent," + dgAbsentStudent.Rows[i].Cells[2].Value?.ToString() + " is Absent from school today, If you are unaware of this, please contact the office.";
            }
        }

        /// <summary>
        /// Sends one message per absent row using the mobile in cell 1 and the text in cell 3. An
        /// exception stops the loop at that row after earlier rows were already sent, so the
        /// success message appears only when every row went through.
        /// </summary>
        private void cmdSendSMS_Click(object sender, EventArgs e)
        {
            try
            {
                ClsSmsHub sms = new ClsSmsHub();
                for (int i = 0; i < dgAbsentStudent.RowCount; i++)
                {
                    sms.SendSmsTAG(Statics.SMSURL, Statics.SMSUserID, Statics.SMSAuthKey, Statics.SenderID, dgAbsentStudent.Rows[i].Cells[1].Value.ToString(), dgAbsentStudent.Rows[i].Cells[3].Value.ToString(), "TRANS", Statics.SMStemplateidAttendance, "");
                }
                MessageBox.Show("SMS Sent to all absent students.");
            }
            catch (Exception ex)
            {
                MessageBox.Show("Error Sending SMS : " + ex.Message);
                
            }
        }

        private void tableLayoutPanel6_Paint(object sender, PaintEventArgs e)
        {

        }

        /// <summary>
        /// Clears the whole report table, then inserts one row per grid row before opening the
        /// print form modally. The delete must come first, or rows from an earlier print would
        /// remain in the table.
        /// </summary>
        private void cmdPrintAttendance_Click(object sender, EventArgs e)
        {
            DeleteOldRecords();
            for (int i = 0; i <= dataGridView2.RowCount - 1; i++)
            {
                // Passes the picker's full date, the year text, the course's display name, the
                // three name cells (7 to 9) and the day mark (10) taken from the grid.
                InsertToTemp(DTPAttendanceDate.Value.ToString("yyyy-MM-dd"), cmbAcademicYear.Text, cmbCourseName.Text, dataGridView2.Rows[i].Cells[7].Value.ToString(), dataGridView2.Rows[i].Cells[8].Value.ToString(), dataGridView2.Rows[i].Cells[9].Value.ToString(), dataGridView2.Rows[i].Cells[10].Value.ToString());
            }


            frm_PrintAttendance frm = new frm_PrintAttendance();
            frm.ShowDialog();
        }

        /// <summary>
        /// Maps F1 to the date, F2 to the year, F3 to the course, F4 to last name, F8 to first
        /// name, F9 to middle name and F10 to the mark. Each call opens its own connection; a
        /// failure shows a message and the caller's loop goes on to the next row.
        /// </summary>
        private void InsertToTemp(string F1, string F2, string F3, string F4, string F8, string F9, string F10)
        {
            try
            {
                using (System.Data.SqlClient.SqlConnection con = new System.Data.SqlClient.SqlConnection(conStr))
                {
                    System.Data.SqlClient.SqlCommand cmd = new System.Data.SqlClient.SqlCommand();
                    cmd.Connection = con;
                    con.Open();
                    cmd.CommandText = "INSERT INTO [tbl_Temp_Report]([F1],[F2],[F3],[F4],[F8],[F9],[F10])\r\n"
                                        + "                                        VALUES(@F1,@F2,@F3,@F4,@F8,@F9,@F10)";
                    cmd.Parameters.Add("@F1", SqlDbType.NVarChar, 50).Value = F1;
                    cmd.Parameters.Add("@F2", SqlDbType.NVarChar, 50).Value = F2;
                    cmd.Parameters.Add("@F3", SqlDbType.NVarChar, 50).Value = F3;
                    cmd.Parameters.Add("@F4", SqlDbType.NVarChar, 50).Value = F4;
                    cmd.Parameters.Add("@F8", SqlDbType.NVarChar, 50).Value = F8;
                    cmd.Parameters.Add("@F9", SqlDbType.NVarChar, 50).Value = F9;
                    cmd.Parameters.Add("@F10", SqlDbType.NVarChar, 50).Value = F10;

                    cmd.ExecuteNonQuery();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Deletes every row of tbl_Temp_Report. Only SqlException is caught here, so other errors
        /// reach the print handler.
        /// </summary>
        private void DeleteOldRecords()
        {
            try
            {
                using (System.Data.SqlClient.SqlConnection conn = new System.Data.SqlClient.SqlConnection(conStr))
                {
                    using (System.Data.SqlClient.SqlCommand cmd = new System.Data.SqlClient.SqlCommand())
                    {
                        cmd.CommandText = "Delete From tbl_Temp_Report";
                        cmd.CommandType = CommandType.Text;
                        cmd.Connection = conn;
                        conn.Open();
                        cmd.ExecuteNonQuery();
                    }
                }

            }
            catch (System.Data.SqlClient.SqlException ex)
            {
                MessageBox.Show(ex.Message, "error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void pictureBox1_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Disposes the designer's component container, which owns the binding sources, then the
        /// base form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the controls and layout. dataGridView2 and dgAbsentStudent are given no columns,
        /// while dataGridView1 and dataGridView3 get fixed bound columns.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmAttendanceMaster));
            this.dataGridView1 = new DataGridView();
            this.iDDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
            this.attendanceDateDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
            this.academicYearDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
            this.courseidDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
            this.studentIDDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
            this.rollNumberDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
            this.d1DataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
            this.d2DataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
            this.d3DataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
            this.d4DataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
            this.d5DataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
            this.d6DataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
            this.d7DataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
            this.d8DataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
            this.d9DataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
            this.d10DataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
            this.d11DataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
            this.d12DataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
            this.d13DataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
            this.d14DataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
            this.d15DataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
            this.d16DataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
            this.d17DataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
            this.d18DataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
            this.d19DataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
            this.d20DataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
            this.d21DataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
            this.d22DataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
            this.d23DataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
            this.d24DataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
            this.d25DataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
            this.d26DataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
            this.d27DataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
            this.d28DataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
            this.d29DataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
            this.d30DataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
            this.d31DataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
            this.cPDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
            this.cADataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
            this.cHDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
            this.cNDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
            this.tblAttendanceMasterBindingSource = new BindingSource(this.components);
            this.dS_Attendance = new DS_Attendance();
            this.tableLayoutPanel1 = new TableLayoutPanel();
            this.cmbCourseName = new ComboBox();
            this.cmbAcademicYear = new ComboBox();
            this.label1 = new Label();
            this.label2 = new Label();
            this.label3 = new Label();
            this.DTPAttendanceDate = new DateTimePicker();
            this.cmdShow = new Button();
            this.dataGridView2 = new DataGridView();
            this.label6 = new Label();
            this.dataGridView3 = new DataGridView();
            this.admissionIDDataGridViewTextBoxColumn1 = new DataGridViewTextBoxColumn();
            this.studentidDataGridViewTextBoxColumn2 = new DataGridViewTextBoxColumn();
            this.courseidDataGridViewTextBoxColumn2 = new DataGridViewTextBoxColumn();
            this.admissionyearDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
            this.statusIDDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
            this.tblStudentListBindingSource = new BindingSource(this.components);
            this.lblDateSelected = new Label();
            this.tableLayoutPanel2 = new TableLayoutPanel();
            this.tableLayoutPanel6 = new TableLayoutPanel();
            this.dgAbsentStudent = new DataGridView();
            this.tableLayoutPanel7 = new TableLayoutPanel();
            this.cmdGenerateSMS = new Button();
            this.cmdSendSMS = new Button();
            this.pictureBox1 = new PictureBox();
            this.label5 = new Label();
            this.tableLayoutPanel4 = new TableLayoutPanel();
            this.tableLayoutPanel5 = new TableLayoutPanel();
            this.cmdUpdateAttendance = new Button();
            this.cmdAssign = new Button();
            this.cmbAssign = new ComboBox();
            this.tableLayoutPanel3 = new TableLayoutPanel();
            this.getAttendanceDataBindingSource = new BindingSource(this.components);
            this.tbl_AttendanceMasterTableAdapter = new DS_AttendanceTableAdapters.tbl_AttendanceMasterTableAdapter();
            this.getAttendanceDataTableAdapter = new DS_AttendanceTableAdapters.GetAttendanceDataTableAdapter();
            this.tbl_StudentListTableAdapter = new DS_AttendanceTableAdapters.tbl_StudentListTableAdapter();
            this.tableLayoutPanel8 = new TableLayoutPanel();
            this.cmdPrintAttendance = new Button();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tblAttendanceMasterBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dS_Attendance)).BeginInit();
            this.tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tblStudentListBindingSource)).BeginInit();
            this.tableLayoutPanel2.SuspendLayout();
            this.tableLayoutPanel6.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgAbsentStudent)).BeginInit();
            this.tableLayoutPanel7.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.tableLayoutPanel4.SuspendLayout();
            this.tableLayoutPanel5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.getAttendanceDataBindingSource)).BeginInit();
            this.tableLayoutPanel8.SuspendLayout();
            this.SuspendLayout();
            // 
            // dataGridView1
            // 
            this.dataGridView1.AutoGenerateColumns = false;
            this.dataGridView1.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView1.Columns.AddRange(new DataGridViewColumn[] {
            this.iDDataGridViewTextBoxColumn,
            this.attendanceDateDataGridViewTextBoxColumn,
            this.academicYearDataGridViewTextBoxColumn,
            this.courseidDataGridViewTextBoxColumn,
            this.studentIDDataGridViewTextBoxColumn,
            this.rollNumberDataGridViewTextBoxColumn,
            this.d1DataGridViewTextBoxColumn,
            this.d2DataGridViewTextBoxColumn,
            this.d3DataGridViewTextBoxColumn,
            this.d4DataGridViewTextBoxColumn,
            this.d5DataGridViewTextBoxColumn,
            this.d6DataGridViewTextBoxColumn,
            this.d7DataGridViewTextBoxColumn,
            this.d8DataGridViewTextBoxColumn,
            this.d9DataGridViewTextBoxColumn,
            this.d10DataGridViewTextBoxColumn,
            this.d11DataGridViewTextBoxColumn,
            this.d12DataGridViewTextBoxColumn,
            this.d13DataGridViewTextBoxColumn,
            this.d14DataGridViewTextBoxColumn,
            this.d15DataGridViewTextBoxColumn,
            this.d16DataGridViewTextBoxColumn,
            this.d17DataGridViewTextBoxColumn,
            this.d18DataGridViewTextBoxColumn,
            this.d19DataGridViewTextBoxColumn,
            this.d20DataGridViewTextBoxColumn,
            this.d21DataGridViewTextBoxColumn,
            this.d22DataGridViewTextBoxColumn,
            this.d23DataGridViewTextBoxColumn,
            this.d24DataGridViewTextBoxColumn,
            this.d25DataGridViewTextBoxColumn,
            this.d26DataGridViewTextBoxColumn,
            this.d27DataGridViewTextBoxColumn,
            this.d28DataGridViewTextBoxColumn,
            this.d29DataGridViewTextBoxColumn,
            this.d30DataGridViewTextBoxColumn,
            this.d31DataGridViewTextBoxColumn,
            this.cPDataGridViewTextBoxColumn,
            this.cADataGridViewTextBoxColumn,
            this.cHDataGridViewTextBoxColumn,
            this.cNDataGridViewTextBoxColumn});
            this.dataGridView1.DataSource = this.tblAttendanceMasterBindingSource;
            this.dataGridView1.Location = new Point(103, 310);
            this.dataGridView1.Margin = new Padding(4);
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.Size = new Size(476, 207);
            this.dataGridView1.TabIndex = 0;
            this.dataGridView1.CellContentClick += new DataGridViewCellEventHandler(this.dataGridView1_CellContentClick);
            // 
            // iDDataGridViewTextBoxColumn
            // 
            this.iDDataGridViewTextBoxColumn.DataPropertyName = "ID";
            this.iDDataGridViewTextBoxColumn.HeaderText = "ID";
            this.iDDataGridViewTextBoxColumn.Name = "iDDataGridViewTextBoxColumn";
            // 
            // attendanceDateDataGridViewTextBoxColumn
            // 
            this.attendanceDateDataGridViewTextBoxColumn.DataPropertyName = "AttendanceDate";
            this.attendanceDateDataGridViewTextBoxColumn.HeaderText = "AttendanceDate";
            this.attendanceDateDataGridViewTextBoxColumn.Name = "attendanceDateDataGridViewTextBoxColumn";
            // 
            // academicYearDataGridViewTextBoxColumn
            // 
            this.academicYearDataGridViewTextBoxColumn.DataPropertyName = "AcademicYear";
            this.academicYearDataGridViewTextBoxColumn.HeaderText = "AcademicYear";
            this.academicYearDataGridViewTextBoxColumn.Name = "academicYearDataGridViewTextBoxColumn";
            // 
            // courseidDataGridViewTextBoxColumn
            // 
            this.courseidDataGridViewTextBoxColumn.DataPropertyName = "courseid";
            this.courseidDataGridViewTextBoxColumn.HeaderText = "courseid";
            this.courseidDataGridViewTextBoxColumn.Name = "courseidDataGridViewTextBoxColumn";
            // 
            // studentIDDataGridViewTextBoxColumn
            // 
            this.studentIDDataGridViewTextBoxColumn.DataPropertyName = "studentID";
            this.studentIDDataGridViewTextBoxColumn.HeaderText = "studentID";
            this.studentIDDataGridViewTextBoxColumn.Name = "studentIDDataGridViewTextBoxColumn";
            // 
            // rollNumberDataGridViewTextBoxColumn
            // 
            this.rollNumberDataGridViewTextBoxColumn.DataPropertyName = "RollNumber";
            this.rollNumberDataGridViewTextBoxColumn.HeaderText = "RollNumber";
            this.rollNumberDataGridViewTextBoxColumn.Name = "rollNumberDataGridViewTextBoxColumn";
            // 
            // d1DataGridViewTextBoxColumn .. d31DataGridViewTextBoxColumn
            // 
            this.d1DataGridViewTextBoxColumn.DataPropertyName = "D1";
            this.d1DataGridViewTextBoxColumn.HeaderText = "1";
            this.d1DataGridViewTextBoxColumn.Name = "d1DataGridViewTextBoxColumn";
            this.d1DataGridViewTextBoxColumn.Width = 30;
            this.d2DataGridViewTextBoxColumn.DataPropertyName = "D2";
            this.d2DataGridViewTextBoxColumn.HeaderText = "2";
            this.d2DataGridViewTextBoxColumn.Name = "d2DataGridViewTextBoxColumn";
            this.d3DataGridViewTextBoxColumn.DataPropertyName = "D3";
            this.d3DataGridViewTextBoxColumn.HeaderText = "3";
            this.d3DataGridViewTextBoxColumn.Name = "d3DataGridViewTextBoxColumn";
            this.d4DataGridViewTextBoxColumn.DataPropertyName = "D4";
            this.d4DataGridViewTextBoxColumn.HeaderText = "4";
            this.d4DataGridViewTextBoxColumn.Name = "d4DataGridViewTextBoxColumn";
            this.d5DataGridViewTextBoxColumn.DataPropertyName = "D5";
            this.d5DataGridViewTextBoxColumn.HeaderText = "5";
            this.d5DataGridViewTextBoxColumn.Name = "d5DataGridViewTextBoxColumn";
            this.d6DataGridViewTextBoxColumn.DataPropertyName = "D6";
            this.d6DataGridViewTextBoxColumn.HeaderText = "6";
            this.d6DataGridViewTextBoxColumn.Name = "d6DataGridViewTextBoxColumn";
            this.d7DataGridViewTextBoxColumn.DataPropertyName = "D7";
            this.d7DataGridViewTextBoxColumn.HeaderText = "7";
            this.d7DataGridViewTextBoxColumn.Name = "d7DataGridViewTextBoxColumn";
            this.d8DataGridViewTextBoxColumn.DataPropertyName = "D8";
            this.d8DataGridViewTextBoxColumn.HeaderText = "8";
            this.d8DataGridViewTextBoxColumn.Name = "d8DataGridViewTextBoxColumn";
            this.d9DataGridViewTextBoxColumn.DataPropertyName = "D9";
            this.d9DataGridViewTextBoxColumn.HeaderText = "9";
            this.d9DataGridViewTextBoxColumn.Name = "d9DataGridViewTextBoxColumn";
            this.d10DataGridViewTextBoxColumn.DataPropertyName = "D10";
            this.d10DataGridViewTextBoxColumn.HeaderText = "10";
            this.d10DataGridViewTextBoxColumn.Name = "d10DataGridViewTextBoxColumn";
            this.d11DataGridViewTextBoxColumn.DataPropertyName = "D11";
            this.d11DataGridViewTextBoxColumn.HeaderText = "11";
            this.d11DataGridViewTextBoxColumn.Name = "d11DataGridViewTextBoxColumn";
            this.d12DataGridViewTextBoxColumn.DataPropertyName = "D12";
            this.d12DataGridViewTextBoxColumn.HeaderText = "12";
            this.d12DataGridViewTextBoxColumn.Name = "d12DataGridViewTextBoxColumn";
            this.d13DataGridViewTextBoxColumn.DataPropertyName = "D13";
            this.d13DataGridViewTextBoxColumn.HeaderText = "13";
            this.d13DataGridViewTextBoxColumn.Name = "d13DataGridViewTextBoxColumn";
            this.d14DataGridViewTextBoxColumn.DataPropertyName = "D14";
            this.d14DataGridViewTextBoxColumn.HeaderText = "14";
            this.d14DataGridViewTextBoxColumn.Name = "d14DataGridViewTextBoxColumn";
            this.d15DataGridViewTextBoxColumn.DataPropertyName = "D15";
            this.d15DataGridViewTextBoxColumn.HeaderText = "15";
            this.d15DataGridViewTextBoxColumn.Name = "d15DataGridViewTextBoxColumn";
            this.d16DataGridViewTextBoxColumn.DataPropertyName = "D16";
            this.d16DataGridViewTextBoxColumn.HeaderText = "16";
            this.d16DataGridViewTextBoxColumn.Name = "d16DataGridViewTextBoxColumn";
            this.d17DataGridViewTextBoxColumn.DataPropertyName = "D17";
            this.d17DataGridViewTextBoxColumn.HeaderText = "17";
            this.d17DataGridViewTextBoxColumn.Name = "d17DataGridViewTextBoxColumn";
            this.d18DataGridViewTextBoxColumn.DataPropertyName = "D18";
            this.d18DataGridViewTextBoxColumn.HeaderText = "18";
            this.d18DataGridViewTextBoxColumn.Name = "d18DataGridViewTextBoxColumn";
            this.d19DataGridViewTextBoxColumn.DataPropertyName = "D19";
            this.d19DataGridViewTextBoxColumn.HeaderText = "19";
            this.d19DataGridViewTextBoxColumn.Name = "d19DataGridViewTextBoxColumn";
            this.d20DataGridViewTextBoxColumn.DataPropertyName = "D20";
            this.d20DataGridViewTextBoxColumn.HeaderText = "20";
            this.d20DataGridViewTextBoxColumn.Name = "d20DataGridViewTextBoxColumn";
            this.d21DataGridViewTextBoxColumn.DataPropertyName = "D21";
            this.d21DataGridViewTextBoxColumn.HeaderText = "21";
            this.d21DataGridViewTextBoxColumn.Name = "d21DataGridViewTextBoxColumn";
            this.d22DataGridViewTextBoxColumn.DataPropertyName = "D22";
            this.d22DataGridViewTextBoxColumn.HeaderText = "22";
            this.d22DataGridViewTextBoxColumn.Name = "d22DataGridViewTextBoxColumn";
            this.d23DataGridViewTextBoxColumn.DataPropertyName = "D23";
            this.d23DataGridViewTextBoxColumn.HeaderText = "23";
            this.d23DataGridViewTextBoxColumn.Name = "d23DataGridViewTextBoxColumn";
            this.d24DataGridViewTextBoxColumn.DataPropertyName = "D24";
            this.d24DataGridViewTextBoxColumn.HeaderText = "24";
            this.d24DataGridViewTextBoxColumn.Name = "d24DataGridViewTextBoxColumn";
            this.d25DataGridViewTextBoxColumn.DataPropertyName = "D25";
            this.d25DataGridViewTextBoxColumn.HeaderText = "25";
            this.d25DataGridViewTextBoxColumn.Name = "d25DataGridViewTextBoxColumn";
            this.d26DataGridViewTextBoxColumn.DataPropertyName = "D26";
            this.d26DataGridViewTextBoxColumn.HeaderText = "26";
            this.d26DataGridViewTextBoxColumn.Name = "d26DataGridViewTextBoxColumn";
            this.d27DataGridViewTextBoxColumn.DataPropertyName = "D27";
            this.d27DataGridViewTextBoxColumn.HeaderText = "27";
            this.d27DataGridViewTextBoxColumn.Name = "d27DataGridViewTextBoxColumn";
            this.d28DataGridViewTextBoxColumn.DataPropertyName = "D28";
            this.d28DataGridViewTextBoxColumn.HeaderText = "28";
            this.d28DataGridViewTextBoxColumn.Name = "d28DataGridViewTextBoxColumn";
            this.d29DataGridViewTextBoxColumn.DataPropertyName = "D29";
            this.d29DataGridViewTextBoxColumn.HeaderText = "29";
            this.d29DataGridViewTextBoxColumn.Name = "d29DataGridViewTextBoxColumn";
            this.d30DataGridViewTextBoxColumn.DataPropertyName = "D30";
            this.d30DataGridViewTextBoxColumn.HeaderText = "30";
            this.d30DataGridViewTextBoxColumn.Name = "d30DataGridViewTextBoxColumn";
            this.d31DataGridViewTextBoxColumn.DataPropertyName = "D31";
            this.d31DataGridViewTextBoxColumn.HeaderText = "31";
            this.d31DataGridViewTextBoxColumn.Name = "d31DataGridViewTextBoxColumn";
            this.d31DataGridViewTextBoxColumn.Width = 30;
            // 
            // cPDataGridViewTextBoxColumn .. cNDataGridViewTextBoxColumn
            // 
            this.cPDataGridViewTextBoxColumn.DataPropertyName = "CP";
            this.cPDataGridViewTextBoxColumn.HeaderText = "CP";
            this.cPDataGridViewTextBoxColumn.Name = "cPDataGridViewTextBoxColumn";
            this.cADataGridViewTextBoxColumn.DataPropertyName = "CA";
            this.cADataGridViewTextBoxColumn.HeaderText = "CA";
            this.cADataGridViewTextBoxColumn.Name = "cADataGridViewTextBoxColumn";
            this.cHDataGridViewTextBoxColumn.DataPropertyName = "CH";
            this.cHDataGridViewTextBoxColumn.HeaderText = "CH";
            this.cHDataGridViewTextBoxColumn.Name = "cHDataGridViewTextBoxColumn";
            this.cNDataGridViewTextBoxColumn.DataPropertyName = "CN";
            this.cNDataGridViewTextBoxColumn.HeaderText = "CN";
            this.cNDataGridViewTextBoxColumn.Name = "cNDataGridViewTextBoxColumn";
            // 
            // tblAttendanceMasterBindingSource
            // 
            this.tblAttendanceMasterBindingSource.DataMember = "tbl_AttendanceMaster";
            this.tblAttendanceMasterBindingSource.DataSource = this.dS_Attendance;
            // 
            // dS_Attendance
            // 
            this.dS_Attendance.DataSetName = "DS_Attendance";
            this.dS_Attendance.SchemaSerializationMode = SchemaSerializationMode.IncludeSchema;
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.BackColor = Color.FromArgb(192, 255, 255);
            this.tableLayoutPanel1.ColumnCount = 6;
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 150F));
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 19.89747F));
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 150F));
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 26.4812F));
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 100F));
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 53.62133F));
            this.tableLayoutPanel1.Controls.Add(this.cmbCourseName, 5, 0);
            this.tableLayoutPanel1.Controls.Add(this.cmbAcademicYear, 3, 0);
            this.tableLayoutPanel1.Controls.Add(this.label1, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.label2, 2, 0);
            this.tableLayoutPanel1.Controls.Add(this.label3, 4, 0);
            this.tableLayoutPanel1.Controls.Add(this.DTPAttendanceDate, 1, 0);
            this.tableLayoutPanel1.Location = new Point(3, 3);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 1;
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel1.Size = new Size(1017, 36);
            this.tableLayoutPanel1.TabIndex = 1;
            this.tableLayoutPanel1.Paint += new PaintEventHandler(this.tableLayoutPanel1_Paint);
            // 
            // cmbCourseName
            // 
            this.cmbCourseName.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            this.cmbCourseName.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
            this.cmbCourseName.AutoCompleteSource = AutoCompleteSource.ListItems;
            this.cmbCourseName.BackColor = Color.White;
            this.cmbCourseName.DisplayMember = "coursename";
            this.cmbCourseName.DropDownWidth = 300;
            this.cmbCourseName.Font = new Font("Calibri", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.cmbCourseName.ForeColor = Color.Red;
            this.cmbCourseName.FormattingEnabled = true;
            this.cmbCourseName.Location = new Point(688, 4);
            this.cmbCourseName.Name = "cmbCourseName";
            this.cmbCourseName.Size = new Size(326, 27);
            this.cmbCourseName.TabIndex = 3;
            this.cmbCourseName.ValueMember = "courseid";
            // 
            // cmbAcademicYear
            // 
            this.cmbAcademicYear.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            this.cmbAcademicYear.BackColor = SystemColors.Window;
            this.cmbAcademicYear.DisplayMember = "AcademicYear";
            this.cmbAcademicYear.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbAcademicYear.Font = new Font("Verdana", 13F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.cmbAcademicYear.FormattingEnabled = true;
            this.cmbAcademicYear.Location = new Point(425, 3);
            this.cmbAcademicYear.Name = "cmbAcademicYear";
            this.cmbAcademicYear.Size = new Size(157, 28);
            this.cmbAcademicYear.TabIndex = 2;
            this.cmbAcademicYear.TabStop = false;
            this.cmbAcademicYear.ValueMember = "id";
            // 
            // label1
            // 
            this.label1.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            this.label1.AutoSize = true;
            this.label1.Font = new Font("Verdana", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new Point(3, 10);
            this.label1.Name = "label1";
            this.label1.Size = new Size(144, 16);
            this.label1.TabIndex = 0;
            this.label1.Text = "Attendance Date :";
            // 
            // label2
            // 
            this.label2.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            this.label2.AutoSize = true;
            this.label2.Font = new Font("Verdana", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new Point(275, 10);
            this.label2.Name = "label2";
            this.label2.Size = new Size(144, 16);
            this.label2.TabIndex = 0;
            this.label2.Text = "Academic Year :";
            // 
            // label3
            // 
            this.label3.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            this.label3.AutoSize = true;
            this.label3.Font = new Font("Verdana", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.label3.Location = new Point(588, 10);
            this.label3.Name = "label3";
            this.label3.Size = new Size(94, 16);
            this.label3.TabIndex = 0;
            this.label3.Text = "Course :";
            this.label3.Click += new EventHandler(this.label3_Click);
            // 
            // DTPAttendanceDate
            // 
            this.DTPAttendanceDate.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            this.DTPAttendanceDate.Location = new Point(153, 6);
            this.DTPAttendanceDate.Name = "DTPAttendanceDate";
            this.DTPAttendanceDate.Size = new Size(116, 23);
            this.DTPAttendanceDate.TabIndex = 1;
            this.DTPAttendanceDate.ValueChanged += new EventHandler(this.DTPAttendanceDate_ValueChanged);
            // 
            // cmdShow
            // 
            this.cmdShow.Anchor = AnchorStyles.Right;
            this.cmdShow.BackColor = Color.FromArgb(255, 255, 192);
            this.cmdShow.FlatStyle = FlatStyle.Flat;
            this.cmdShow.Font = new Font("Verdana", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.cmdShow.Location = new Point(353, 3);
            this.cmdShow.Name = "cmdShow";
            this.cmdShow.Size = new Size(194, 31);
            this.cmdShow.TabIndex = 2;
            this.cmdShow.Text = "&SHOW ATTENDANCE";
            this.cmdShow.UseVisualStyleBackColor = false;
            this.cmdShow.Click += new EventHandler(this.cmdShow_Click);
            // 
            // dataGridView2
            // 
            this.dataGridView2.AllowUserToAddRows = false;
            this.dataGridView2.BackgroundColor = Color.WhiteSmoke;
            this.dataGridView2.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView2.Dock = DockStyle.Fill;
            this.dataGridView2.Location = new Point(4, 4);
            this.dataGridView2.Margin = new Padding(4);
            this.dataGridView2.Name = "dataGridView2";
            this.dataGridView2.RowHeadersVisible = false;
            this.dataGridView2.RowTemplate.Height = 30;
            this.dataGridView2.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dataGridView2.Size = new Size(603, 508);
            this.dataGridView2.TabIndex = 2;
            this.dataGridView2.CellContentClick += new DataGridViewCellEventHandler(this.dataGridView2_CellContentClick);
            // 
            // label6
            // 
            this.label6.BackColor = Color.FromArgb(0, 192, 192);
            this.label6.Dock = DockStyle.Top;
            this.label6.Font = new Font("Calibri", 20.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.label6.ForeColor = Color.White;
            this.label6.Location = new Point(0, 0);
            this.label6.Margin = new Padding(4, 0, 4, 0);
            this.label6.Name = "label6";
            this.label6.Size = new Size(1222, 45);
            this.label6.TabIndex = 11;
            this.label6.Text = "Attendance";
            this.label6.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // dataGridView3
            // 
            this.dataGridView3.AllowUserToAddRows = false;
            this.dataGridView3.Anchor = AnchorStyles.Right;
            this.dataGridView3.AutoGenerateColumns = false;
            this.dataGridView3.BackgroundColor = Color.White;
            this.dataGridView3.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView3.Columns.AddRange(new DataGridViewColumn[] {
            this.admissionIDDataGridViewTextBoxColumn1,
            this.studentidDataGridViewTextBoxColumn2,
            this.courseidDataGridViewTextBoxColumn2,
            this.admissionyearDataGridViewTextBoxColumn,
            this.statusIDDataGridViewTextBoxColumn});
            this.dataGridView3.DataSource = this.tblStudentListBindingSource;
            this.dataGridView3.Location = new Point(-33, 283);
            this.dataGridView3.Margin = new Padding(4);
            this.dataGridView3.Name = "dataGridView3";
            this.dataGridView3.RowHeadersVisible = false;
            this.dataGridView3.RowTemplate.Height = 30;
            this.dataGridView3.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dataGridView3.Size = new Size(479, 218);
            this.dataGridView3.TabIndex = 12;
            this.dataGridView3.CellContentClick += new DataGridViewCellEventHandler(this.dataGridView3_CellContentClick);
            // 
            // admissionIDDataGridViewTextBoxColumn1
            // 
            this.admissionIDDataGridViewTextBoxColumn1.DataPropertyName = "admissionID";
            this.admissionIDDataGridViewTextBoxColumn1.HeaderText = "admissionID";
            this.admissionIDDataGridViewTextBoxColumn1.Name = "admissionIDDataGridViewTextBoxColumn1";
            // 
            // studentidDataGridViewTextBoxColumn2
            // 
            this.studentidDataGridViewTextBoxColumn2.DataPropertyName = "studentid";
            this.studentidDataGridViewTextBoxColumn2.HeaderText = "studentid";
            this.studentidDataGridViewTextBoxColumn2.Name = "studentidDataGridViewTextBoxColumn2";
            // 
            // courseidDataGridViewTextBoxColumn2
            // 
            this.courseidDataGridViewTextBoxColumn2.DataPropertyName = "courseid";
            this.courseidDataGridViewTextBoxColumn2.HeaderText = "courseid";
            this.courseidDataGridViewTextBoxColumn2.Name = "courseidDataGridViewTextBoxColumn2";
            // 
            // admissionyearDataGridViewTextBoxColumn
            // 
            this.admissionyearDataGridViewTextBoxColumn.DataPropertyName = "admissionyear";
            this.admissionyearDataGridViewTextBoxColumn.HeaderText = "admissionyear";
            this.admissionyearDataGridViewTextBoxColumn.Name = "admissionyearDataGridViewTextBoxColumn";
            // 
            // statusIDDataGridViewTextBoxColumn
            // 
            this.statusIDDataGridViewTextBoxColumn.DataPropertyName = "StatusID";
            this.statusIDDataGridViewTextBoxColumn.HeaderText = "StatusID";
            this.statusIDDataGridViewTextBoxColumn.Name = "statusIDDataGridViewTextBoxColumn";
            // 
            // tblStudentListBindingSource
            // 
            this.tblStudentListBindingSource.DataMember = "tbl_StudentList";
            this.tblStudentListBindingSource.DataSource = this.dS_Attendance;
            // 
            // lblDateSelected
            // 
            this.lblDateSelected.Anchor = AnchorStyles.Left;
            this.lblDateSelected.BackColor = Color.FromArgb(192, 255, 255);
            this.lblDateSelected.BorderStyle = BorderStyle.FixedSingle;
            this.lblDateSelected.Font = new Font("Verdana", 14.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.lblDateSelected.ForeColor = Color.Red;
            this.lblDateSelected.Location = new Point(3, 3);
            this.lblDateSelected.Name = "lblDateSelected";
            this.lblDateSelected.Size = new Size(344, 30);
            this.lblDateSelected.TabIndex = 14;
            this.lblDateSelected.Text = "-";
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.ColumnCount = 2;
            this.tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            this.tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            this.tableLayoutPanel2.Controls.Add(this.tableLayoutPanel6, 1, 0);
            this.tableLayoutPanel2.Controls.Add(this.dataGridView2, 0, 0);
            this.tableLayoutPanel2.Dock = DockStyle.Fill;
            this.tableLayoutPanel2.Location = new Point(0, 130);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 1;
            this.tableLayoutPanel2.RowStyles.Add(new RowStyle(SizeType.Percent, 50F));
            this.tableLayoutPanel2.Size = new Size(1222, 516);
            this.tableLayoutPanel2.TabIndex = 15;
            // 
            // tableLayoutPanel6
            // 
            this.tableLayoutPanel6.ColumnCount = 1;
            this.tableLayoutPanel6.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel6.Controls.Add(this.dgAbsentStudent, 0, 1);
            this.tableLayoutPanel6.Controls.Add(this.tableLayoutPanel7, 0, 2);
            this.tableLayoutPanel6.Controls.Add(this.label5, 0, 0);
            this.tableLayoutPanel6.Dock = DockStyle.Fill;
            this.tableLayoutPanel6.Location = new Point(614, 3);
            this.tableLayoutPanel6.Name = "tableLayoutPanel6";
            this.tableLayoutPanel6.RowCount = 3;
            this.tableLayoutPanel6.RowStyles.Add(new RowStyle());
            this.tableLayoutPanel6.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel6.RowStyles.Add(new RowStyle());
            this.tableLayoutPanel6.Size = new Size(605, 510);
            this.tableLayoutPanel6.TabIndex = 18;
            this.tableLayoutPanel6.Paint += new PaintEventHandler(this.tableLayoutPanel6_Paint);
            // 
            // dgAbsentStudent
            // 
            this.dgAbsentStudent.AllowUserToAddRows = false;
            this.dgAbsentStudent.BackgroundColor = Color.WhiteSmoke;
            this.dgAbsentStudent.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgAbsentStudent.Dock = DockStyle.Fill;
            this.dgAbsentStudent.Location = new Point(4, 37);
            this.dgAbsentStudent.Margin = new Padding(4);
            this.dgAbsentStudent.Name = "dgAbsentStudent";
            this.dgAbsentStudent.RowHeadersVisible = false;
            this.dgAbsentStudent.RowTemplate.Height = 30;
            this.dgAbsentStudent.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dgAbsentStudent.Size = new Size(597, 420);
            this.dgAbsentStudent.TabIndex = 3;
            // 
            // tableLayoutPanel7
            // 
            this.tableLayoutPanel7.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            this.tableLayoutPanel7.ColumnCount = 3;
            this.tableLayoutPanel7.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 45F));
            this.tableLayoutPanel7.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 45F));
            this.tableLayoutPanel7.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 10F));
            this.tableLayoutPanel7.Controls.Add(this.cmdGenerateSMS, 0, 0);
            this.tableLayoutPanel7.Controls.Add(this.cmdSendSMS, 1, 0);
            this.tableLayoutPanel7.Controls.Add(this.pictureBox1, 2, 0);
            this.tableLayoutPanel7.Location = new Point(3, 464);
            this.tableLayoutPanel7.Name = "tableLayoutPanel7";
            this.tableLayoutPanel7.RowCount = 1;
            this.tableLayoutPanel7.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel7.Size = new Size(599, 43);
            this.tableLayoutPanel7.TabIndex = 4;
            // 
            // cmdGenerateSMS
            // 
            this.cmdGenerateSMS.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            this.cmdGenerateSMS.BackColor = Color.FromArgb(192, 192, 255);
            this.cmdGenerateSMS.FlatStyle = FlatStyle.Flat;
            this.cmdGenerateSMS.Font = new Font("Verdana", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.cmdGenerateSMS.Location = new Point(3, 5);
            this.cmdGenerateSMS.Name = "cmdGenerateSMS";
            this.cmdGenerateSMS.Size = new Size(263, 32);
            this.cmdGenerateSMS.TabIndex = 3;
            this.cmdGenerateSMS.Text = "Generate SMS";
            this.cmdGenerateSMS.UseVisualStyleBackColor = false;
            this.cmdGenerateSMS.Click += new EventHandler(this.cmdGenerateSMS_Click);
            // 
            // cmdSendSMS
            // 
            this.cmdSendSMS.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            this.cmdSendSMS.BackColor = Color.FromArgb(192, 192, 255);
            this.cmdSendSMS.FlatStyle = FlatStyle.Flat;
            this.cmdSendSMS.Font = new Font("Verdana", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.cmdSendSMS.Location = new Point(272, 5);
            this.cmdSendSMS.Name = "cmdSendSMS";
            this.cmdSendSMS.Size = new Size(263, 32);
            this.cmdSendSMS.TabIndex = 4;
            this.cmdSendSMS.Text = "Send SMS >>>>";
            this.cmdSendSMS.UseVisualStyleBackColor = false;
            this.cmdSendSMS.Click += new EventHandler(this.cmdSendSMS_Click);
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = CMS.Properties.Resources.sms1;
            this.pictureBox1.Location = new Point(541, 3);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new Size(55, 37);
            this.pictureBox1.SizeMode = PictureBoxSizeMode.Zoom;
            this.pictureBox1.TabIndex = 5;
            this.pictureBox1.TabStop = false;
            this.pictureBox1.Click += new EventHandler(this.pictureBox1_Click);
            // 
            // label5
            // 
            this.label5.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            this.label5.BackColor = Color.Tomato;
            this.label5.Font = new Font("Verdana", 14.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label5.ForeColor = Color.White;
            this.label5.Location = new Point(3, 0);
            this.label5.Name = "label5";
            this.label5.Size = new Size(599, 33);
            this.label5.TabIndex = 0;
            this.label5.Text = "Absent Student List";
            this.label5.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // tableLayoutPanel4
            // 
            this.tableLayoutPanel4.ColumnCount = 1;
            this.tableLayoutPanel4.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            this.tableLayoutPanel4.Controls.Add(this.tableLayoutPanel5, 0, 1);
            this.tableLayoutPanel4.Controls.Add(this.tableLayoutPanel1, 0, 0);
            this.tableLayoutPanel4.Dock = DockStyle.Top;
            this.tableLayoutPanel4.Location = new Point(0, 45);
            this.tableLayoutPanel4.Name = "tableLayoutPanel4";
            this.tableLayoutPanel4.RowCount = 2;
            this.tableLayoutPanel4.RowStyles.Add(new RowStyle(SizeType.Percent, 50F));
            this.tableLayoutPanel4.RowStyles.Add(new RowStyle(SizeType.Percent, 50F));
            this.tableLayoutPanel4.Size = new Size(1222, 85);
            this.tableLayoutPanel4.TabIndex = 17;
            // 
            // tableLayoutPanel5
            // 
            this.tableLayoutPanel5.ColumnCount = 7;
            this.tableLayoutPanel5.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 350F));
            this.tableLayoutPanel5.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 200F));
            this.tableLayoutPanel5.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 32F));
            this.tableLayoutPanel5.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 64F));
            this.tableLayoutPanel5.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 200F));
            this.tableLayoutPanel5.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 200F));
            this.tableLayoutPanel5.ColumnStyles.Add(new ColumnStyle());
            this.tableLayoutPanel5.Controls.Add(this.cmdUpdateAttendance, 5, 0);
            this.tableLayoutPanel5.Controls.Add(this.cmdAssign, 4, 0);
            this.tableLayoutPanel5.Controls.Add(this.lblDateSelected, 0, 0);
            this.tableLayoutPanel5.Controls.Add(this.cmbAssign, 3, 0);
            this.tableLayoutPanel5.Controls.Add(this.cmdShow, 1, 0);
            this.tableLayoutPanel5.Dock = DockStyle.Fill;
            this.tableLayoutPanel5.Location = new Point(3, 45);
            this.tableLayoutPanel5.Name = "tableLayoutPanel5";
            this.tableLayoutPanel5.RowCount = 1;
            this.tableLayoutPanel5.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel5.Size = new Size(1216, 37);
            this.tableLayoutPanel5.TabIndex = 18;
            // 
            // cmdUpdateAttendance
            // 
            this.cmdUpdateAttendance.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            this.cmdUpdateAttendance.BackColor = Color.FromArgb(192, 255, 192);
            this.cmdUpdateAttendance.FlatStyle = FlatStyle.Flat;
            this.cmdUpdateAttendance.Font = new Font("Verdana", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.cmdUpdateAttendance.Location = new Point(849, 3);
            this.cmdUpdateAttendance.Name = "cmdUpdateAttendance";
            this.cmdUpdateAttendance.Size = new Size(194, 31);
            this.cmdUpdateAttendance.TabIndex = 2;
            this.cmdUpdateAttendance.Text = "&SAVE ATTENDANCE";
            this.cmdUpdateAttendance.UseVisualStyleBackColor = false;
            this.cmdUpdateAttendance.Click += new EventHandler(this.cmdUpdateAttendance_Click);
            // 
            // cmdAssign
            // 
            this.cmdAssign.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            this.cmdAssign.BackColor = Color.Plum;
            this.cmdAssign.FlatStyle = FlatStyle.Flat;
            this.cmdAssign.Font = new Font("Verdana", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.cmdAssign.Location = new Point(649, 3);
            this.cmdAssign.Name = "cmdAssign";
            this.cmdAssign.Size = new Size(194, 31);
            this.cmdAssign.TabIndex = 2;
            this.cmdAssign.TabStop = false;
            this.cmdAssign.Text = "ASSIGN TO ATTENDANCE";
            this.cmdAssign.UseVisualStyleBackColor = false;
            this.cmdAssign.Click += new EventHandler(this.cmdAssign_Click);
            // 
            // cmbAssign
            // 
            this.cmbAssign.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            this.cmbAssign.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbAssign.Font = new Font("Verdana", 14.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.cmbAssign.FormattingEnabled = true;
            this.cmbAssign.Items.AddRange(new object[] {
            "P",
            "A",
            "H",
            "-"});
            this.cmbAssign.Location = new Point(585, 3);
            this.cmbAssign.Name = "cmbAssign";
            this.cmbAssign.Size = new Size(58, 31);
            this.cmbAssign.TabIndex = 13;
            this.cmbAssign.TabStop = false;
            // 
            // tableLayoutPanel3
            // 
            this.tableLayoutPanel3.BackColor = Color.Purple;
            this.tableLayoutPanel3.ColumnCount = 4;
            this.tableLayoutPanel3.ColumnStyles.Add(new ColumnStyle());
            this.tableLayoutPanel3.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 300F));
            this.tableLayoutPanel3.ColumnStyles.Add(new ColumnStyle());
            this.tableLayoutPanel3.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 922F));
            this.tableLayoutPanel3.Dock = DockStyle.Bottom;
            this.tableLayoutPanel3.Location = new Point(0, 682);
            this.tableLayoutPanel3.Name = "tableLayoutPanel3";
            this.tableLayoutPanel3.RowCount = 1;
            this.tableLayoutPanel3.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel3.Size = new Size(1222, 10);
            this.tableLayoutPanel3.TabIndex = 16;
            // 
            // getAttendanceDataBindingSource
            // 
            this.getAttendanceDataBindingSource.DataMember = "GetAttendanceData";
            this.getAttendanceDataBindingSource.DataSource = this.dS_Attendance;
            // 
            // table adapters
            // 
            this.tbl_AttendanceMasterTableAdapter.ClearBeforeFill = true;
            this.getAttendanceDataTableAdapter.ClearBeforeFill = true;
            this.tbl_StudentListTableAdapter.ClearBeforeFill = true;
            // 
            // tableLayoutPanel8
            // 
            this.tableLayoutPanel8.BackColor = Color.White;
            this.tableLayoutPanel8.ColumnCount = 4;
            this.tableLayoutPanel8.ColumnStyles.Add(new ColumnStyle());
            this.tableLayoutPanel8.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 508F));
            this.tableLayoutPanel8.ColumnStyles.Add(new ColumnStyle());
            this.tableLayoutPanel8.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 714F));
            this.tableLayoutPanel8.Controls.Add(this.cmdPrintAttendance, 1, 0);
            this.tableLayoutPanel8.Dock = DockStyle.Bottom;
            this.tableLayoutPanel8.Location = new Point(0, 646);
            this.tableLayoutPanel8.Name = "tableLayoutPanel8";
            this.tableLayoutPanel8.RowCount = 1;
            this.tableLayoutPanel8.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel8.Size = new Size(1222, 36);
            this.tableLayoutPanel8.TabIndex = 18;
            // 
            // cmdPrintAttendance
            // 
            this.cmdPrintAttendance.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            this.cmdPrintAttendance.BackColor = Color.FromArgb(255, 192, 192);
            this.cmdPrintAttendance.FlatStyle = FlatStyle.Flat;
            this.cmdPrintAttendance.Font = new Font("Verdana", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.cmdPrintAttendance.Location = new Point(3, 3);
            this.cmdPrintAttendance.Name = "cmdPrintAttendance";
            this.cmdPrintAttendance.Size = new Size(502, 30);
            this.cmdPrintAttendance.TabIndex = 2;
            this.cmdPrintAttendance.Text = "PRINT ATTENDANCE";
            this.cmdPrintAttendance.UseVisualStyleBackColor = false;
            this.cmdPrintAttendance.Click += new EventHandler(this.cmdPrintAttendance_Click);
            // 
            // frmAttendanceMaster
            // 
            this.AutoScaleDimensions = new SizeF(8F, 16F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.White;
            this.ClientSize = new Size(1222, 692);
            this.Controls.Add(this.tableLayoutPanel2);
            this.Controls.Add(this.tableLayoutPanel4);
            this.Controls.Add(this.dataGridView1);
            this.Controls.Add(this.dataGridView3);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.tableLayoutPanel8);
            this.Controls.Add(this.tableLayoutPanel3);
            this.Font = new Font("Verdana", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = FormBorderStyle.FixedToolWindow;
            this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new Padding(4);
            this.Name = "frmAttendanceMaster";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Attendance";
            this.WindowState = FormWindowState.Maximized;
            this.Load += new EventHandler(this.frmAttendanceMaster_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tblAttendanceMasterBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dS_Attendance)).EndInit();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tblStudentListBindingSource)).EndInit();
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tableLayoutPanel6.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgAbsentStudent)).EndInit();
            this.tableLayoutPanel7.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.tableLayoutPanel4.ResumeLayout(false);
            this.tableLayoutPanel5.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.getAttendanceDataBindingSource)).EndInit();
            this.tableLayoutPanel8.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }

} 
