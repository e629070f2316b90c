/*
 * Defines the Class Wise Admission List report as one query with two parameters, @AcademicYear and
 * @CourseID. It lists the admissions whose StatusID is 1, each with its student's details.
 */
namespace CMS
{
    /// <summary>
    /// Class Wise Admission List: the admitted students of an academic year and course.
    /// </summary>
    public class Print_ClassWise_Adm_List : Frm_Report
    {
        public Print_ClassWise_Adm_List() : base("Class Wise Admission List")
        {
            AddAcademicYear();
            AddCourse();
            // The category join is LEFT, so a student without a category still appears, with an
            // empty Category. Rows sort by roll number, then by the surname-first Name built in
            // the SELECT.
            AddQuery("ClassWiseAdmission", @"SELECT [a].[GRN],[a].[RollNumber] AS [Roll No],
                [s].[lastname]+' '+[s].[firstname]+' '+[s].[middlename] AS [Name],[s].[gender] AS [Gender],
                [g].[categorycode] AS [Category],[s].[mobile] AS [Mobile]
                FROM [tbl_Admission] [a] INNER JOIN [tbl_Student] [s] ON [s].[studentID]=[a].[studentid]
                LEFT JOIN [tbl_Category] [g] ON [g].[categoryid]=[s].[categoryid]
                WHERE [a].[admissionyear]=@AcademicYear AND [a].[courseid]=@CourseID AND [a].[StatusID]=1
                ORDER BY [a].[RollNumber],[Name]");
        }
    }
}
