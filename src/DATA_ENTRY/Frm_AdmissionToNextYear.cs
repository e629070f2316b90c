/*
 * Admits a chosen set of students of one course to that course's next course for a chosen academic
 * year. The constructor adds a Next Year list to the shared assignment screen. SaveRows finds the
 * next course, takes the students picked in the grid and writes one new admission per student.
 * Each admission copies the student's fee type and GRN from the grid and totals the next course's
 * admission fee heads for that year.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace CMS.DATA_ENTRY
{
    /// <summary>
    /// Admission To Next Year: the selected students of a class admitted to its next course (tbl_Course_Next) in the chosen academic year.
    /// </summary>
    public class Frm_AdmissionToNextYear : Frm_Assign
    {
        private readonly ComboBox cmbNextYear;

        public Frm_AdmissionToNextYear() : base("Admission To Next Year")
        {
            cmbNextYear = AddCombo("cmbNextYear", "Next Year", "tbl_AcademicYear", "AcademicYear", "AcademicYear", " ORDER BY [AcademicYear] DESC");
        }

        /// <summary>
        /// A new admission per selected student not yet admitted to the next course in that year,
        /// with the fee type of the old one and the next course's admission fees of the year.
        /// </summary>
        protected override bool SaveRows()
        {
            // A result of 0 is treated as no row in tbl_Course_Next. If several rows exist for the
            // course, only one of them is used.
            int nextCourse = Functions.ScalarInt("SELECT TOP(1) [NextCourseID] FROM [tbl_Course_Next] WHERE [CurrentCourseID]=@CourseID",
                new SqlParameter("@CourseID", cmbCourseID.SelectedValue));
            if (nextCourse == 0)
            {
                MessageBox.Show("No next course is set for this course.", Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }
            List<DataGridViewRow> rows = SelectedStudents();
            // When SelectedStudents yields null, the save stops before writing anything.
            if (rows == null)
                return false;
            string year = Convert.ToString(cmbNextYear.SelectedValue);
            foreach (DataGridViewRow row in rows)
            {
                int studentId = Convert.ToInt32(row.Cells["studentid"].Value);
                // A student whose admission status for the next course and year is 1 is skipped,
                // so running the save twice does not admit anyone twice.
                if (Functions.GetAdmissionStatus(studentId, nextCourse, year) == 1)
                    continue;
                ClsAdmission admission = new ClsAdmission();
                admission.FeesTypeID = Convert.ToInt32(row.Cells["FeesTypeID"].Value);
                // ISNULL makes both results 0 when no fee heads match, so the admission is still
                // written, with zero fees. For example, heads of 5000 and 1500 give TotalFees 6500
                // and the lower of their two IDs.
                using (SqlConnection SqlCon = new SqlConnection(CS))
                using (SqlCommand SqlCom = new SqlCommand(@"SELECT ISNULL(SUM([FeesHeadAmount]),0),ISNULL(MIN([FeesHeadMasterID]),0) FROM [tbl_Fees_Head_Master]
                    WHERE [CourseID]=@CourseID AND [FeesTypeID]=@FeesTypeID AND [AcademicYear]=@AcademicYear AND [TranTypeID]=1", SqlCon))
                {
                    SqlCom.Parameters.AddWithValue("@CourseID", nextCourse);
                    SqlCom.Parameters.AddWithValue("@FeesTypeID", admission.FeesTypeID);
                    SqlCom.Parameters.AddWithValue("@AcademicYear", year);
                    SqlCon.Open();
                    using (SqlDataReader reader = SqlCom.ExecuteReader())
                    {
                        reader.Read();
                        admission.TotalFees = Convert.ToDecimal(reader[0]);
                        admission.FeesHeadMasterID = Convert.ToInt32(reader[1]);
                    }
                }
                // A fresh ID is fetched for each student, just before that student's insert.
                admission.AdmissionID = Functions.GetNewIDWithWhere("tbl_Admission", "AdmissionID", "");
                admission.Studentid = studentId;
                admission.Courseid = nextCourse;
                admission.AdmissionDate = Statics.GetServerDate;
                admission.Admissionyear = year;
                admission.StatusID = 1;
                admission.User_ID = admission.CreatedBy = admission.LastModifiedBy = Statics.UserID;
                admission.DateModified = admission.CreatedOn = admission.LastModifiedOn = Statics.GetServerDate;
                admission.PreviousCollege = admission.BankDetails = admission.GOIStatus = admission.AdmissionBy = admission.SubjectList = admission.Remarks = "";
                admission.GRN = Convert.ToString(row.Cells["StudentGRN"].Value);
                admission.SystemName = Statics.SystemName;
                admission.SystemMacAddress = Statics.SystemMacAddress;
                admission.Insert(admission, "New");
            }
            return true;
        }
    }
}
