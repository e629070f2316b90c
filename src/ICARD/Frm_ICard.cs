/*
 * Lists identity card data for one academic year and course.
 */
namespace CMS.ICARD
{
    /// <summary>
    /// ICard Print: identity cards of a class's admitted students (name, class, year, address, mobile, college).
    /// </summary>
    public class Frm_ICard : Frm_Report
    {
        public Frm_ICard() : base("ICard Print")
        {
            AddAcademicYear();
            AddCourse();
            // Only admissions with StatusID 1 appear, sorted by roll number and then name; College
            // and CollegeJoin are spliced into the SELECT and FROM.
            AddQuery("ICard", "SELECT " + Frm_Certificate.College + @",[a].[GRN],[a].[RollNumber],
                [s].[lastname]+' '+[s].[firstname]+' '+[s].[middlename] AS [StudentName],[co].[coursename],[a].[admissionyear] AS [AcademicYear],
                [s].[DOB],[s].[Address],[s].[mobile]
                FROM [tbl_Admission] [a] INNER JOIN [tbl_Student] [s] ON [s].[studentID]=[a].[studentid]
                LEFT JOIN [tbl_Course] [co] ON [co].[courseid]=[a].[courseid]" + Frm_Certificate.CollegeJoin + @"
                WHERE [a].[admissionyear]=@AcademicYear AND [a].[courseid]=@CourseID AND [a].[StatusID]=1 ORDER BY [a].[RollNumber],[StudentName]");
        }
    }
}
