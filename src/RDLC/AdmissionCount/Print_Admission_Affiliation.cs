namespace CMS.RDLC.AdmissionCount
{
    /// <summary>
    /// Admission Count Fees Type [M&amp;F]: admitted students of an academic year counted per course and fee type,
    /// male and female.
    /// </summary>
    public class Print_Admission_Affiliation : Frm_Report
    {
        public Print_Admission_Affiliation() : base("Admission Count Fees Type [M&F]")
        {
            AddAcademicYear();
            AddQuery("AdmissionCount", CountQuery("Fees Type", "[t].[feestype]", "LEFT JOIN [tbl_Fees_Type] [t] ON [t].[feestypeid]=[a].[FeesTypeID]"));
        }

        /// <summary>The year's admitted students per course and the given column (from join), male, female and in all.</summary>
        internal static string CountQuery(string caption, string column, string join)
        {
            return @"SELECT [c].[coursename] AS [Course]," + column + " AS [" + caption + @"],
                SUM(CASE WHEN [s].[gender]='Male' THEN 1 ELSE 0 END) AS [Male],SUM(CASE WHEN [s].[gender]='Female' THEN 1 ELSE 0 END) AS [Female],
                COUNT(*) AS [Total]
                FROM [tbl_Admission] [a] INNER JOIN [tbl_Student] [s] ON [s].[studentID]=[a].[studentid]
                INNER JOIN [tbl_Course] [c] ON [c].[courseid]=[a].[courseid] " + join + @"
                WHERE [a].[admissionyear]=@AcademicYear AND [a].[StatusID]=1
                GROUP BY [c].[coursename]," + column + " ORDER BY [c].[coursename]," + column;
        }
    }
}
