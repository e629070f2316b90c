namespace CMS.Reports
{
    /// <summary>
    /// Roll No. Wise Admission List: the admitted students of an academic year and course in roll-number order.
    /// </summary>
    public class Print_RollNoWise_Adm_List : Frm_Report
    {
        public Print_RollNoWise_Adm_List() : base("Roll No. Wise Admission List")
        {
            AddAcademicYear();
            AddCourse();
            AddQuery("RollNoWiseAdmission", @"SELECT [a].[RollNumber] AS [Roll No],[a].[GRN],
                [s].[lastname]+' '+[s].[firstname]+' '+[s].[middlename] AS [Name],[s].[gender] AS [Gender]
                FROM [tbl_Admission] [a] INNER JOIN [tbl_Student] [s] ON [s].[studentID]=[a].[studentid]
                WHERE [a].[admissionyear]=@AcademicYear AND [a].[courseid]=@CourseID AND [a].[StatusID]=1
                ORDER BY [a].[RollNumber],[a].[GRN]");
        }
    }
}
