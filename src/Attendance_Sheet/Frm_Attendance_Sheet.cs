namespace CMS.Attendance_Sheet
{
    /// <summary>
    /// Print Attendance Sheet: a class's admitted students (roll number, name, division) as a printable sheet.
    /// </summary>
    public class Frm_Attendance_Sheet : Frm_Report
    {
        public Frm_Attendance_Sheet() : base("Print Attendance Sheet")
        {
            AddAcademicYear();
            AddCourse();
            AddQuery("AttendanceSheet", @"SELECT [a].[RollNumber] AS [Roll No],[s].[lastname]+' '+[s].[firstname]+' '+[s].[middlename] AS [Name],
                [d].[DivisionName] AS [Division]
                FROM [tbl_Admission] [a] INNER JOIN [tbl_Student] [s] ON [s].[studentID]=[a].[studentid]
                LEFT JOIN [tbl_Division] [d] ON [d].[ID]=[a].[DivisionID]
                WHERE [a].[admissionyear]=@AcademicYear AND [a].[courseid]=@CourseID AND [a].[StatusID]=1
                ORDER BY [Division],[Roll No],[Name]");
        }
    }
}
