namespace CMS
{
    /// <summary>
    /// Course Exam Definition: the exam classes (semesters, years) of each course (tbl_Course_Exam).
    /// </summary>
    public class Frm_Course_Exam : Frm_Master
    {
        public Frm_Course_Exam() : base("Course Exam Definition", "tbl_Course_Exam", "Id")
        {
            AddCombo("CourseID", "Course", "tbl_Course", "courseid", "coursename");
            AddText("CourseExam", "Course Exam", true, false);
        }
    }
}
