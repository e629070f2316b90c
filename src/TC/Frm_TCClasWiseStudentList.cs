/*
 * Issues or edits a student's transfer certificate from a class list and passes its ID to the
 * Frm_Certificate base for printing. The constructor adds the TC fields to the base form and
 * follows grid selection. Selecting a student loads that student's tbl_TCStatus row into the
 * fields, or defaults for a new TC. Record receives the chosen row. When no TC exists it creates
 * the TCStatus and TCDetails rows, then writes the typed fields and returns the @TCID parameter
 * that the print query filters on.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Windows.Forms;

namespace CMS.TC
{
    /// <summary>
    /// TC Class Wise Student List: a class's admitted students; the chosen one's TC (leaving date, class left in,
    /// conduct, result, remarks, register number) is saved to tbl_TCStatus / tbl_TCDetails and printed. The highlighted
    /// student's existing TC opens for edit.
    /// </summary>
    public class Frm_TCClasWiseStudentList : Frm_Certificate
    {
        private DateTimePicker dtpDateOfLeaving;
        private ComboBox cmbLeftInClassID;
        private TextBox txtConduct, txtResult, txtRemarks, txtRegisterNumber;

        public Frm_TCClasWiseStudentList() : base("TC Class Wise Student List", "&Save && Print", "TC", Print_TC.Sql + " WHERE [t].[ID]=@TCID")
        {
            dtpDateOfLeaving = AddDate("dtpDateOfLeaving", "Date of Leaving");
            // Left-in-class offers every course, ordered by name. A new TC defaults to the class
            // chosen in cmbCourseID.
            cmbLeftInClassID = AddCombo("cmbLeftInClassID", "Left in Class", "tbl_Course", "courseid", "coursename", " ORDER BY [coursename]");
            txtConduct = AddText("txtConduct", "Conduct", 80);
            txtResult = AddText("txtResult", "Result", 80);
            txtRemarks = AddText("txtRemarks", "Remarks", 150);
            txtRegisterNumber = AddText("txtRegisterNumber", "Register No.", 70);
            // Register numbers are limited to ten characters as the user types.
            txtRegisterNumber.MaxLength = 10;
            dataGridView1.SelectionChanged += new EventHandler(this.dataGridView1_SelectionChanged);
        }

        /// <summary>Loads the highlighted student's TC (the first selected, as Save takes it) for edit, or clears the fields for a new one.</summary>
        private void dataGridView1_SelectionChanged(object sender, EventArgs e)
        {
            DataGridViewRow row = dataGridView1.Rows.Cast<DataGridViewRow>().FirstOrDefault(r => r.Selected);
            // With no row selected, the fields keep their last values.
            if (row == null)
                return;
            DataTable table = new DataTable();
            try
            {
                using (SqlDataAdapter da = new SqlDataAdapter("SELECT * FROM [tbl_TCStatus] WHERE [ID]=@ID", CS))
                {
                    // Record treats a 0 from TCID as meaning the student has no TC. In that case
                    // this lookup finds no row and the fields reset to new-TC defaults.
                    da.SelectCommand.Parameters.AddWithValue("@ID", TCID(row.Cells["admissionID"].Value));
                    da.Fill(table);
                }
            }
            catch (SqlException ex)
            {
                MessageBox.Show(ex.Message, "error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            // After a failed lookup the table is empty, so the form also falls back to new-TC
            // defaults.
            DataRow tc = table.Rows.Count > 0 ? table.Rows[0] : null;
            // The shared flag shows whether the displayed student already has a TC. Record sets it
            // again from the database before saving.
            Statics.Flag_TC_N_E = tc == null ? "New" : "Edit";
            // A TC saved without a leaving date shows today here, and the next save stores that
            // date.
            dtpDateOfLeaving.Value = tc == null || tc["DateOfLeaving"] == DBNull.Value ? DateTime.Today : (DateTime)tc["DateOfLeaving"];
            cmbLeftInClassID.SelectedValue = tc == null ? cmbCourseID.SelectedValue : tc["LeftInClassID"];
            txtConduct.Text = tc == null ? "" : Convert.ToString(tc["Conduct"]);
            txtResult.Text = tc == null ? "" : Convert.ToString(tc["Result"]);
            txtRemarks.Text = tc == null ? "" : Convert.ToString(tc["Remarks"]);
            txtRegisterNumber.Text = tc == null ? "" : Convert.ToString(tc["RegisterNumber"]);
        }

        /// <summary>A new TC takes the next number and the admission's date and class; then the typed fields are saved.</summary>
        protected override SqlParameter[] Record(DataGridViewRow row)
        {
            object admission = row.Cells["admissionID"].Value;
            // New or edit is decided again from the database, not from the flag set on selection.
            // A TC created since the selection is therefore edited rather than duplicated.
            int id = TCID(admission);
            Statics.Flag_TC_N_E = id == 0 ? "New" : "Edit";
            if (Statics.Flag_TC_N_E == "New")
            {
                // The insert copies the admission ID, student, admission date and class from
                // tbl_Admission and marks the TC as Issued, dated today.
                id = Functions.GetNewIDWithWhere("tbl_TCStatus", "ID", "");
                Functions.Scalar(@"INSERT INTO [tbl_TCStatus] ([ID],[AdmissionID],[studentid],[AdmissionDate],[AdmittedInClassID],[TCStatus],[TCDate])
                    SELECT @ID,[admissionID],[studentid],[admissionDate],[courseid],'Issued',@Today FROM [tbl_Admission] WHERE [admissionID]=@A",
                    new SqlParameter("@ID", id), new SqlParameter("@Today", DateTime.Today), new SqlParameter("@A", admission));
                // The matching tbl_TCDetails row starts with PrintStatus 1, which the reprint form
                // then increments.
                Functions.Scalar(@"INSERT INTO [tbl_TCDetails] ([AdmissionID],[studentid],[TCStatus],[TCDate],[PrintStatus],[User_ID],[DateModified])
                    VALUES (@A,@S,'Issued',@Today,1,@U,GETDATE())", new SqlParameter("@A", admission), new SqlParameter("@S", row.Cells["studentid"].Value),
                    new SqlParameter("@Today", DateTime.Today), new SqlParameter("@U", Statics.UserID));
            }
            // The update runs for both new and existing TCs, so a newly inserted row gets the
            // typed fields here. An empty class choice is stored as NULL.
            Functions.Scalar(@"UPDATE [tbl_TCStatus] SET [DateOfLeaving]=@DateOfLeaving,[LeftInClassID]=@LeftInClassID,[Conduct]=@Conduct,[Result]=@Result,
                [Remarks]=@Remarks,[RegisterNumber]=@RegisterNumber,[User_ID]=@U,[DateModified]=GETDATE() WHERE [ID]=@ID",
                new SqlParameter("@DateOfLeaving", dtpDateOfLeaving.Value.Date), new SqlParameter("@LeftInClassID", cmbLeftInClassID.SelectedValue ?? DBNull.Value),
                new SqlParameter("@Conduct", txtConduct.Text.Trim()), new SqlParameter("@Result", txtResult.Text.Trim()), new SqlParameter("@Remarks", txtRemarks.Text.Trim()),
                new SqlParameter("@RegisterNumber", txtRegisterNumber.Text.Trim()), new SqlParameter("@U", Statics.UserID), new SqlParameter("@ID", id));
            // This single parameter fills @TCID in the print query given to the base.
            return new[] { new SqlParameter("@TCID", id) };
        }
    }
}
