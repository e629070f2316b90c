/*
 * Records fees paid to the university for a class's exam, building on the Frm_Fees_Entry base. The
 * constructor adds year, course and semester pickers, refills the semesters whenever the course
 * changes, and opens only the Fees column of the base's list for typing. SaveEntry builds one
 * batch from the typed fees. The batch holds a master insert with the student count and total,
 * then one detail insert for each student with a positive fee, all under a single new ID. The list
 * is reloaded after a successful run.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace CMS.University
{
    /// <summary>
    /// University Exam Fees: for a class, semester (exam class) and year, the admitted students
    /// with the fee paid to the university for each typed in the list; Save records the
    /// students with a fee (tbl_University_Exam_Details) under a master row with the totals.
    /// </summary>
    public class Frm_University_Exam_Fees : Frm_Fees_Entry
    {
        private const string Students = @"SELECT * FROM (SELECT [a].[admissionID],[a].[studentid] AS [StudentID],[a].[GRN],
            [s].[lastname]+' '+[s].[firstname]+' '+[s].[middlename] AS [Student],0 AS [Fees]
            FROM [tbl_Admission] [a] INNER JOIN [tbl_Student] [s] ON [s].[studentID]=[a].[studentid]
            WHERE [a].[admissionyear]=@AcademicYear AND [a].[courseid]=@CourseID AND [a].[StatusID]=1) [x]
            WHERE [Student] LIKE @Search OR [GRN]=@Number OR [admissionID]=@Number ORDER BY [Student]";
        private ComboBox cmbAcademicYear, cmbCourseID, cmbSemisterID;

        public Frm_University_Exam_Fees() : base("University Exam Fees", Students, "&Save")
        {
            cmbAcademicYear = AddCombo("cmbAcademicYear", "Academic Year", "SELECT [AcademicYear],[AcademicYear] AS [Year] FROM [tbl_AcademicYear] ORDER BY [defaultYear] DESC,[AcademicYear] DESC", true);
            cmbCourseID = AddCombo("cmbCourseID", "Course", "SELECT [courseid],[coursename] FROM [tbl_Course] ORDER BY [coursename]", true);
            cmbSemisterID = AddField(new ComboBox { Name = "cmbSemisterID", Width = 180, DropDownStyle = ComboBoxStyle.DropDownList }, "Semester", true);
            // With no course selected, the semester query runs with CourseID 0.
            EventHandler semesters = (s, e) => Fill(cmbSemisterID, "SELECT [Id],[CourseExam] FROM [tbl_Course_Exam] WHERE [CourseID]=@CourseID ORDER BY [Id]",
                new SqlParameter("@CourseID", cmbCourseID.SelectedValue ?? 0));
            cmbCourseID.SelectedIndexChanged += semesters;
            // This first call makes the semester list match the course selected when the form
            // opens.
            semesters(null, null);
            dgList.ReadOnly = false;
            // Every cell except Fees refuses editing, so the admission and student IDs in the grid
            // stay as loaded.
            dgList.CellBeginEdit += (s, e) => e.Cancel = dgList.Columns[e.ColumnIndex].Name != "Fees";
            // A value the Fees column cannot hold shows this message instead of the grid's default
            // error dialog.
            dgList.DataError += (s, e) => MessageBox.Show("Please enter a valid Fees.");
            dgList.Height = 400;
            gridFeesHead.Visible = false;
        }

        protected override void SaveEntry()
        {
            // EndEdit commits a fee that is still being typed so that it is counted.
            dgList.EndEdit();
            decimal fee, total = 0;
            int students = 0;
            string sql = @"INSERT INTO [tbl_University_Exam_Master] ([ID],[CLASSID],[SEMISTERid],[ACADEMICYEAR],[TOTALSTUDENTS],[GRANDTOTAL]) VALUES (@ID,@C,@Sem,@Y,@N,@Total);";
            List<SqlParameter> parameters = new List<SqlParameter>();
            foreach (DataGridViewRow row in dgList.Rows)
            {
                // Blank, non-numeric, zero and negative fees are skipped, so only students with a
                // positive fee get a detail row.
                if (!decimal.TryParse(Convert.ToString(row.Cells["Fees"].Value), out fee) || fee <= 0)
                    continue;
                students++;
                total += fee;
                // Parameter names carry the row index so each detail insert has its own
                // parameters: row 3 uses @A3, @S3 and @F3. All rows share @ID with the master.
                sql += " INSERT INTO [tbl_University_Exam_Details] ([ID],[AdmissionId],[StudentId],[FeesPaidToUniversity]) VALUES (@ID,@A" + row.Index + ",@S" + row.Index + ",@F" + row.Index + ");";
                parameters.Add(new SqlParameter("@A" + row.Index, row.Cells["admissionID"].Value));
                parameters.Add(new SqlParameter("@S" + row.Index, row.Cells["StudentID"].Value));
                // The int cast drops the fraction, so 450.75 is stored as 450. The grand total is
                // cut the same way after adding the unrounded fees: 450.75 + 300.50 = 751.25
                // becomes 751.
                parameters.Add(new SqlParameter("@F" + row.Index, (int)fee));
            }
            // Nothing is written when no row has a positive fee.
            if (students == 0)
            {
                MessageBox.Show("Enter the fees paid to the university.");
                return;
            }
            // The master ID is taken only after the loop, once there is something to save. The
            // semester is stored as NULL when none is selected.
            parameters.AddRange(new[] { new SqlParameter("@ID", Functions.GetNewIDWithWhere("tbl_University_Exam_Master", "ID", "")),
                new SqlParameter("@C", cmbCourseID.SelectedValue), new SqlParameter("@Sem", cmbSemisterID.SelectedValue ?? DBNull.Value),
                new SqlParameter("@Y", cmbAcademicYear.SelectedValue), new SqlParameter("@N", students), new SqlParameter("@Total", (int)total) });
            try
            {
                // Master and detail rows go in a single batch through the base's Execute. On a
                // server error the message is shown and the list is not reloaded.
                Execute(sql, parameters.ToArray());
            }
            catch (SqlException ex)
            {
                MessageBox.Show(ex.Message, "error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            MessageBox.Show("Data Saved Successfully.", Statics.ProjectName, MessageBoxButtons.OK, MessageBoxIcon.Information);
            List();
        }
    }
}
