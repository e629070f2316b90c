/*
 * Registers the fields of tbl_Student_Registration, keyed by studentID, on the Frm_Master editor,
 * which lists, checks and saves them.
 */
namespace CMS
{
    /// <summary>
    /// Student Registration: pre-admission registrations (tbl_Student_Registration): the
    /// registration number and receipt number, the student's particulars, the form's status and its verifier.
    /// </summary>
    public class Frm_Student_Registration : Frm_Master
    {
        public Frm_Student_Registration() : base("Student Registration", "tbl_Student_Registration", "studentID")
        {
            // Registration and receipt numbers must be filled in, and no other row may already
            // hold them.
            AddText("studentRegistrationID", "Registration No.", true, true);
            AddText("ReceiptNumber", "Receipt No.", true, true);
            AddText("firstname", "First Name", true, false);
            AddText("middlename", "Middle Name", false, false);
            AddText("lastname", "Last Name", true, false);
            AddText("mothername", "Mother Name", false, false);
            AddText("gender", "Gender", false, false);
            AddDate("DOB", "Birth Date");
            AddText("mobile", "Mobile", false, false);
            AddText("Address", "Address", false, false);
            // AddCombo always makes the choice required.
            AddCombo("CourseID", "Course", "tbl_Course", "courseid", "coursename");
            // Check boxes save true or false.
            AddCheck("FormStatusForStudent", "Form Submitted");
            AddCheck("FormStatusForVerifier", "Form Verified");
            // Being a combo, the verifier is required too, so no row saves until one is chosen.
            AddCombo("VerifiedBy", "Verified By", "tbl_Login", "id", "fullname");
        }
    }
}
