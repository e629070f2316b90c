namespace CMS.Z_MANUALTC
{
    /// <summary>
    /// Manual TC Course: the courses (Z_ManualTC_Course) that a manual TC names, each of a section.
    /// </summary>
    public class frm_ManualTC_Course : Frm_Master
    {
        public frm_ManualTC_Course() : base("Manual TC Course", "Z_ManualTC_Course", "CourseID")
        {
            AddText("CourseName", "Course Name", true, true);
            AddCombo("SectionID", "Section", "Z_ManualTC_Sections", "SectionID", "Sections");
        }
    }
}
