/*
 * Reports on a year's admissions for one course, filtered by name, through Frm_Report. The
 * constructor adds year, course and text filters, then one named query that uses @AcademicYear,
 * @CourseID and the @Name that AddText declares.
 */
namespace CMS
{
    /// <summary>
    /// Admission Register: the admissions of an academic year and course, searched by name, read-only.
    /// </summary>
    public class Frm_Admission_Master : Frm_Report
    {
        public Frm_Admission_Master() : base("Admission Register")
        {
            AddAcademicYear();
            AddCourse();
            AddText("@Name", "Name");
            // There is no StatusID filter, so every status is listed with its text. The LEFT JOINs
            // keep admissions that have no division or an unknown status, with those columns left
            // null.
            AddQuery("AdmissionRegister", @"SELECT [a].[admissionID] AS [Adm No],[a].[GRN],[a].[RollNumber] AS [Roll No],[d].[DivisionName] AS [Division],
                [s].[lastname]+' '+[s].[firstname]+' '+[s].[middlename] AS [Name],[s].[gender] AS [Gender],[s].[mobile] AS [Mobile],
                [a].[admissionDate] AS [Admission Date],[a].[TotalFees] AS [Total Fees],[a].[Scholarship],
                [a].[ScholarshipSanctioned] AS [Sanctioned],[t].[status] AS [Status]
                FROM [tbl_Admission] [a] INNER JOIN [tbl_Student] [s] ON [s].[studentID]=[a].[studentid]
                LEFT JOIN [tbl_Division] [d] ON [d].[ID]=[a].[DivisionID]
                LEFT JOIN [tbl_StudentStatus] [t] ON [t].[statusid]=[a].[StatusID]
                WHERE [a].[admissionyear]=@AcademicYear AND [a].[courseid]=@CourseID
                AND ([s].[firstname] LIKE '%'+@Name+'%' OR [s].[middlename] LIKE '%'+@Name+'%' OR [s].[lastname] LIKE '%'+@Name+'%')
                ORDER BY [a].[admissionID]");
        }
    }
}
