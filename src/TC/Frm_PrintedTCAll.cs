/*
 * Lists every TC, with the student's GRN and name, the class left and the print status, in
 * TC-number order.
 */
namespace CMS.TC
{
    /// <summary>
    /// Printed TC All: every TC issued, with the times it was printed (tbl_TCDetails.PrintStatus).
    /// </summary>
    public class Frm_PrintedTCAll : Frm_Report
    {
        public Frm_PrintedTCAll() : base("Printed TC All")
        {
            // The left joins keep a TC with no matching course or tbl_TCDetails row, showing its
            // LeftInClass or PrintStatus empty; names start with the last name.
            AddQuery("PrintedTC", @"SELECT [t].[ID] AS [TCNumber],[t].[TCDate],[s].[GRN],[s].[lastname]+' '+[s].[firstname]+' '+[s].[middlename] AS [Name],
                [cl].[coursename] AS [LeftInClass],[t].[DateOfLeaving],[t].[TCStatus],[d].[PrintStatus]
                FROM [tbl_TCStatus] [t] INNER JOIN [tbl_Student] [s] ON [s].[studentID]=[t].[studentid]
                LEFT JOIN [tbl_Course] [cl] ON [cl].[courseid]=[t].[LeftInClassID] LEFT JOIN [tbl_TCDetails] [d] ON [d].[AdmissionID]=[t].[AdmissionID]
                ORDER BY [t].[ID]");
        }
    }
}
