namespace CMS.Reports.AdmissionList
{
    /// <summary>
    /// New Class Wise Admission List: the admitted students of an academic year and course with GR number,
    /// gender, category, caste, mobile and admission date.
    /// </summary>
    public class Print_AdmissionListClassWise : Frm_Report
    {
        public Print_AdmissionListClassWise() : base("New Class Wise Admission List")
        {
            AddAcademicYear();
            AddCourse();
            AddQuery("AdmissionList", @"SELECT [a].[GRN] AS [GR No],[s].[lastname]+' '+[s].[firstname]+' '+[s].[middlename] AS [Name],
                [s].[gender] AS [Gender],[g].[categorycode] AS [Category],[t].[CasteCode] AS [Caste],[s].[mobile] AS [Mobile],
                [a].[admissionDate] AS [Admission Date]
                FROM [tbl_Admission] [a] INNER JOIN [tbl_Student] [s] ON [s].[studentID]=[a].[studentid]
                LEFT JOIN [tbl_Category] [g] ON [g].[categoryid]=[s].[categoryid] LEFT JOIN [tbl_Caste] [t] ON [t].[Casteid]=[s].[CasteID]
                WHERE [a].[admissionyear]=@AcademicYear AND [a].[courseid]=@CourseID AND [a].[StatusID]=1
                ORDER BY [a].[GRN],[Name]");
        }
    }
}
