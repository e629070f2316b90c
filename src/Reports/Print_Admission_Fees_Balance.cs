namespace CMS.Reports
{
    /// <summary>
    /// Admission Fees Balance Class Wise: each admitted student of an academic year and course with total fees,
    /// paid (the live admission receipts) and balance.
    /// </summary>
    public class Print_Admission_Fees_Balance : Frm_Report
    {
        /// <summary>Every admitted student's total fees, paid and balance; the balance reports add their filters.</summary>
        internal const string Fees = @"SELECT [a].[admissionyear] AS [Academic Year],[c].[coursename] AS [Course],[a].[GRN],
                [s].[lastname]+' '+[s].[firstname]+' '+[s].[middlename] AS [Name],[a].[TotalFees] AS [Total Fees],
                ISNULL([p].[Paid],0) AS [Paid],[a].[TotalFees]-ISNULL([p].[Paid],0) AS [Balance]
                FROM [tbl_Admission] [a] INNER JOIN [tbl_Student] [s] ON [s].[studentID]=[a].[studentid]
                INNER JOIN [tbl_Course] [c] ON [c].[courseid]=[a].[courseid]
                LEFT JOIN (SELECT [AdmissionID],SUM([TotalCredit]) AS [Paid] FROM [tbl_TransactionMaster]
                    WHERE [TranTypeID]=1 AND [TransactionStatus]=1 GROUP BY [AdmissionID]) [p] ON [p].[AdmissionID]=[a].[admissionID]
                WHERE [a].[StatusID]=1";

        public Print_Admission_Fees_Balance() : base("Admission Fees Balance Class Wise")
        {
            AddAcademicYear();
            AddCourse();
            AddQuery("FeesBalance", Fees + " AND [a].[admissionyear]=@AcademicYear AND [a].[courseid]=@CourseID ORDER BY [Name]");
        }
    }
}
