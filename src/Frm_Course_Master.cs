namespace CMS
{
    /// <summary>
    /// Course Master: the courses (tbl_Course) with their branch, section and faculty, which the
    /// admission, attendance and report screens list.
    /// </summary>
    public class Frm_Course_Master : Frm_Master
    {
        public Frm_Course_Master() : base("Course Master", "tbl_Course", "courseid")
        {
            AddText("coursename", "Course Name", true, true);
            AddText("branchname", "Branch", false, false);
            AddCombo("SectionId", "Section", "tbl_Sections", "ID", "Sections");
            AddCombo("facultyid", "Faculty", "tbl_Faculty", "facultyid", "facultyname");
            AddText("CourseDescription", "Description", false, false);
        }
    }
}
