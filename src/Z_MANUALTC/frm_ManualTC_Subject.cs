namespace CMS.Z_MANUALTC
{
    /// <summary>
    /// Manual TC Subjects: the subjects of each manual-TC course (Z_ManualTC_Subject).
    /// </summary>
    public class frm_ManualTC_Subject : Frm_Master
    {
        public frm_ManualTC_Subject() : base("Manual TC Subjects", "Z_ManualTC_Subject", "SubjectID")
        {
            AddCombo("CourseID", "Course", "Z_ManualTC_Course", "CourseID", "CourseName");
            AddText("SubjectName", "Subject Name", true, false);
        }
    }
}
