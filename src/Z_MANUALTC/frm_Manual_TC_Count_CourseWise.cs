namespace CMS.Z_MANUALTC
{
    /// <summary>
    /// Manual TC Count Course Wise: the number of manual TCs per leaving course.
    /// </summary>
    public class frm_Manual_TC_Count_CourseWise : Frm_Report
    {
        public frm_Manual_TC_Count_CourseWise() : base("Manual TC Count Course Wise")
        {
            AddQuery("ManualTCCount", @"SELECT [c].[CourseName],COUNT(*) AS [TCCount]
                FROM [Z_ManualTC_StudentData] [d] INNER JOIN [Z_ManualTC_Course] [c] ON [c].[CourseID]=[d].[LeavingCourseID]
                GROUP BY [c].[CourseName] ORDER BY [c].[CourseName]");
        }
    }
}
