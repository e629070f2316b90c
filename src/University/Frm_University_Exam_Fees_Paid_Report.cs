namespace CMS.University
{
    /// <summary>
    /// University Exam Fees Paid Report Year Wise: for a year, the students and fees paid to the
    /// university per class and semester, with the year's total.
    /// </summary>
    public class Frm_University_Exam_Fees_Paid_Report : Frm_Report
    {
        public Frm_University_Exam_Fees_Paid_Report() : base("University Exam Fees Paid Report Year Wise")
        {
            AddAcademicYear();
            AddQuery("FeesPaid", @"SELECT [c].[coursename] AS [Class],[e].[CourseExam] AS [Semester],SUM([m].[TOTALSTUDENTS]) AS [Students],SUM([m].[GRANDTOTAL]) AS [Total]
                FROM [tbl_University_Exam_Master] [m] LEFT JOIN [tbl_Course] [c] ON [c].[courseid]=[m].[CLASSID] LEFT JOIN [tbl_Course_Exam] [e] ON [e].[Id]=[m].[SEMISTERid]
                WHERE [m].[ACADEMICYEAR]=@AcademicYear GROUP BY [c].[coursename],[e].[CourseExam] ORDER BY [c].[coursename],[e].[CourseExam]");
            AddQuery("Total", "SELECT ISNULL(SUM([TOTALSTUDENTS]),0) AS [Students],ISNULL(SUM([GRANDTOTAL]),0) AS [Total] FROM [tbl_University_Exam_Master] WHERE [ACADEMICYEAR]=@AcademicYear");
        }
    }
}
