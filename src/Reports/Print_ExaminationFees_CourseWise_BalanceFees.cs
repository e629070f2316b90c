namespace CMS.Reports
{
    /// <summary>
    /// Examination Fees Balance: the admitted students of an academic year and course with no live exam-fee receipt
    /// (TranTypeID 4) for their admission.
    /// </summary>
    public class Print_ExaminationFees_CourseWise_BalanceFees : Frm_Report
    {
        public Print_ExaminationFees_CourseWise_BalanceFees() : base("Examination Fees Balance")
        {
            AddAcademicYear();
            AddCourse();
            AddQuery("ExamFeesBalance", @"SELECT [a].[GRN],[s].[lastname]+' '+[s].[firstname]+' '+[s].[middlename] AS [Name],[s].[mobile] AS [Mobile]
                FROM [tbl_Admission] [a] INNER JOIN [tbl_Student] [s] ON [s].[studentID]=[a].[studentid]
                WHERE [a].[admissionyear]=@AcademicYear AND [a].[courseid]=@CourseID AND [a].[StatusID]=1
                AND NOT EXISTS (SELECT 1 FROM [tbl_TransactionMaster] [m] WHERE [m].[AdmissionID]=[a].[admissionID]
                    AND [m].[TranTypeID]=4 AND [m].[TransactionStatus]=1)
                ORDER BY [Name]");
        }
    }
}
