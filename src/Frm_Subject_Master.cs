namespace CMS
{
    /// <summary>
    /// Subject Master: the subjects of each course (tbl_Subject), which the admission form's
    /// subject grid lists for its course.
    /// </summary>
    public class Frm_Subject_Master : Frm_Master
    {
        public Frm_Subject_Master() : base("Subject Master", "tbl_Subject", "ID")
        {
            AddCombo("CourseID", "Course", "tbl_Course", "courseid", "coursename");
            AddText("SubjectCode", "Subject Code", false, false);
            AddText("SubjectName", "Subject Name", true, false);
            AddText("Medium", "Medium", false, false);
            AddText("TPB", "Theory/Practical/Both (T/P/B)", false, false);
            AddText("Compulsary", "Compulsory (Y/N)", false, false);
            AddText("Semister", "Semester", false, false);
        }
    }
}
