/*
 * Records a prospectus sale or a registration fee for a person who is typed in rather than picked
 * from a list. The constructor lays out the name, mobile, course, transaction-type and payment
 * fields on the shared fees-entry form. SaveEntry, the override of the base form's hook, checks
 * those fields, inserts a tbl_Student row and then writes the receipt against that new student ID.
 * The order matters: the student row must exist before SaveReceipt uses its ID, and an SQL error
 * on the insert stops before any receipt is made.
 */
using System;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace CMS.PROSREGS
{
    /// <summary>
    /// Prospectus And Registration: a prospectus sale or a registration fee (TranTypeID 2 or 3)
    /// of a student who need not be admitted (name, mobile, course, kept in tbl_Student); heads
    /// from the prospectus / registration fee structure; receipt.
    /// </summary>
    public class Frm_ProsRegs : Frm_Fees_Entry
    {
        private TextBox txtFirstName, txtMiddleName, txtLastName, txtMobile;

        /// <summary>
        /// Passes null where FrmSchoolBusEnrollment passes AdmissionList. This form never calls
        /// Chose; it builds its student from the typed fields.
        /// </summary>
        public Frm_ProsRegs() : base("Prospectus And Registration", null, "&Save")
        {
            txtFirstName = AddField(new TextBox { Name = "txtFirstName" }, "First Name");
            txtMiddleName = AddField(new TextBox { Name = "txtMiddleName" }, "Middle Name");
            txtLastName = AddField(new TextBox { Name = "txtLastName" }, "Last Name");
            txtMobile = AddField(new TextBox { Name = "txtMobile" }, "Mobile");
            AddCourse();
            // The SelectedValue of this list becomes the receipt's transaction type in SaveEntry.
            AddTranType(" WHERE [TranTypeID] IN (2,3)");
            AddPayment(true);
        }

        protected override void SaveEntry()
        {
            // First and last names are required and are checked after trimming, so a field of
            // spaces counts as empty. Middle name and mobile may be left blank.
            if (txtFirstName.Text.Trim() == "" || txtLastName.Text.Trim() == "")
            {
                MessageBox.Show("ENTER FIRST AND LAST NAME.");
                txtFirstName.Focus();
                return;
            }
            if (cmbCourse.SelectedValue == null)
            {
                MessageBox.Show("Select Course.");
                return;
            }
            // When PaymentOK fails, the method returns before anything has been written.
            if (!PaymentOK())
                return;
            // The ID is fetched before the INSERT and passed in explicitly, because the statement
            // supplies studentID itself. If the insert fails, this ID goes unused.
            int studentId = Functions.GetNewIDWithWhere("tbl_Student", "studentID", "");
            try
            {
                // The course goes into AdmissionClass and StatusID is fixed at 0. CourseID is the
                // base form's course value, whose combo was checked for a selection above.
                Execute(@"INSERT INTO [tbl_Student] ([studentID],[firstname],[middlename],[lastname],[mobile],[AdmissionClass],[StatusID],[User_ID],[DateModified])
                    VALUES (@ID,@First,@Middle,@Last,@Mobile,@CourseID,0,@U,GETDATE())", new SqlParameter("@ID", studentId),
                    new SqlParameter("@First", txtFirstName.Text.Trim()), new SqlParameter("@Middle", txtMiddleName.Text.Trim()), new SqlParameter("@Last", txtLastName.Text.Trim()),
                    new SqlParameter("@Mobile", txtMobile.Text.Trim()), new SqlParameter("@CourseID", CourseID), new SqlParameter("@U", Statics.UserID));
            }
            catch (SqlException ex)
            {
                // Returning here means no receipt is written for a student row that did not save.
                MessageBox.Show(ex.Message, "error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }
            // Writes the receipt under the new student ID with the chosen transaction type. The
            // last three arguments are the same constants on every save.
            SaveReceipt(Convert.ToInt32(cmbTranType.SelectedValue), studentId, 0, "-", 0);
            // Only these four text boxes are cleared here; the course and transaction-type
            // selections stay as they were.
            txtFirstName.Text = txtMiddleName.Text = txtLastName.Text = txtMobile.Text = "";
        }
    }
}
