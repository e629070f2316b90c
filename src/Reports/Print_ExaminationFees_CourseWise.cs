/*
 * Defines the Examination Fees Course Wise report. The academic year, the course and an exam-month
 * combo supply the three parameters of one query over exam-fee receipts.
 */
namespace CMS.Reports
{
    /// <summary>
    /// Examination Fees Course Wise: the live exam-fee receipts (TranTypeID 4) of an academic year, course and exam month.
    /// </summary>
    public class Print_ExaminationFees_CourseWise : Frm_Report
    {
        public Print_ExaminationFees_CourseWise() : base("Examination Fees Course Wise")
        {
            AddAcademicYear();
            AddCourse();
            // The combo lists tbl_ExamMonth by ID, showing ExamMonth. Its parameter name matches
            // @ExamMonthID in the query below.
            AddCombo("@ExamMonthID", "Exam Month", "tbl_ExamMonth", "ID", "ExamMonth", " ORDER BY [ID]");
            // Student and exam are LEFT joins, so a receipt is listed even without a matching exam
            // row. Every filter is on the transaction's own columns, including its AcademicYear
            // and CourseId. Rows sort by date, then by receipt number.
            AddQuery("ExamFees", @"SELECT [m].[TranIni]+'-'+CAST([m].[TranTypeNo] AS nvarchar(10)) AS [Receipt No],[m].[trandate] AS [Date],
                [s].[lastname]+' '+[s].[firstname]+' '+[s].[middlename] AS [Name],[e].[CourseExam] AS [Exam],[m].[TotalCredit] AS [Amount]
                FROM [tbl_TransactionMaster] [m] LEFT JOIN [tbl_Student] [s] ON [s].[studentID]=[m].[studentID]
                LEFT JOIN [tbl_Course_Exam] [e] ON [e].[Id]=[m].[ExClassId]
                WHERE [m].[TranTypeID]=4 AND [m].[TransactionStatus]=1 AND [m].[AcademicYear]=@AcademicYear
                AND [m].[CourseId]=@CourseID AND [m].[ExamMonthID]=@ExamMonthID ORDER BY [m].[trandate],[m].[TranTypeNo]");
        }
    }
}
