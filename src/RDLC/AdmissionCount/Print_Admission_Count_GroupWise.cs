namespace CMS.RDLC.AdmissionCount
{
    /// <summary>
    /// Admission Count: the number of admitted students of each course in an academic year.
    /// </summary>
    public class Print_Admission_Count_GroupWise : Frm_Report
    {
        public Print_Admission_Count_GroupWise() : base("Admission Count")
        {
            AddAcademicYear();
            AddQuery("AdmissionCount", @"SELECT [c].[coursename] AS [Course],COUNT(*) AS [Admissions]
                FROM [tbl_Admission] [a] INNER JOIN [tbl_Course] [c] ON [c].[courseid]=[a].[courseid]
                WHERE [a].[admissionyear]=@AcademicYear AND [a].[StatusID]=1
                GROUP BY [c].[coursename] ORDER BY [c].[coursename]");
        }
    }
}
