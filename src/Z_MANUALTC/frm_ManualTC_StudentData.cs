/*
 * Edits Z_ManualTC_StudentData through the Frm_Master base, given the table, its key column and
 * one input per column from the constructor. After each save, SaveRow numbers new rows, and then
 * LogAndPrint writes a Z_ManualTC_Log row and renders the ManualTC report. LogAndPrint is public
 * and static and needs only a viewer, an ID and a TC type.
 */
using System.Data.SqlClient;
using Microsoft.Reporting.WinForms;

namespace CMS.Z_MANUALTC
{
    /// <summary>
    /// Manual TC Generate: a former student's particulars typed in (Z_ManualTC_StudentData); a new TC takes the next
    /// TC number; each save is logged with its TC type (Z_ManualTC_Log) and printed.
    /// </summary>
    public class frm_ManualTC_StudentData : Frm_Master
    {
        private ReportViewer reportViewer1;

        public frm_ManualTC_StudentData() : this("Manual TC Generate") { }

        /// <summary>
        /// The protected overload lets a derived screen reuse this field set under another title.
        /// </summary>
        protected frm_ManualTC_StudentData(string title) : base(title, "Z_ManualTC_StudentData", "ID")
        {
            AddText("StudentName", "Name", true, false);
            AddText("FatherName", "Father", false, false);
            AddText("MotherName", "Mother", false, false);
            AddText("RegisterNumber", "Register No.", false, false);
            AddDate("DOB", "Date of Birth");
            AddText("DOBInWords", "DOB in Words", false, false);
            AddText("PlaceOfBirth", "Place of Birth", false, false);
            AddText("Taluka", "Taluka", false, false);
            AddText("District", "District", false, false);
            AddDate("DOA", "Admission Date");
            // Admission and leaving class share the Z_ManualTC_Course list, storing CourseID and
            // showing CourseName.
            AddCombo("AdmissionCourseID", "Admission Class", "Z_ManualTC_Course", "CourseID", "CourseName");
            AddDate("DOL", "Leaving Date");
            AddCombo("LeavingCourseID", "Leaving Class", "Z_ManualTC_Course", "CourseID", "CourseName");
            AddText("Attendance", "Attendance", false, false);
            AddText("Dues", "Dues", false, false);
            AddText("Conduct", "Conduct", false, false);
            AddText("GeneralRemarks", "Remarks", false, false);
            AddDate("TCDate", "TC Date");
            AddCombo("TCTypeID", "TC Type", "Z_ManualTC_TCType", "TCTypeID", "TCType");
            reportViewer1 = Frm_Certificate.NewViewer(this);
        }

        protected override void SaveRow(int id, string N_E)
        {
            // The base save runs first, so the row exists before its TCNumber is set.
            base.SaveRow(id, N_E);
            // Only a new row gets a number; edits keep theirs but are still logged and printed.
            // TCNumber is stored as text, and the next one is the largest value cast to int plus
            // one: existing "7" and "12" give "13", and an empty table gives "1".
            if (N_E == "New")
                Functions.Scalar("UPDATE [Z_ManualTC_StudentData] SET [TCNumber]=@N WHERE [ID]=@ID", new SqlParameter("@ID", id),
                    new SqlParameter("@N", Functions.ScalarInt("SELECT ISNULL(MAX(CAST([TCNumber] AS int)),0)+1 FROM [Z_ManualTC_StudentData]").ToString()));
            LogAndPrint(reportViewer1, id, Value("TCTypeID"));
        }

        /// <summary>Logs a print of the manual TC with its TC type (next log ID) and shows it.</summary>
        public static void LogAndPrint(ReportViewer viewer, object id, object tcTypeID)
        {
            Functions.Scalar("INSERT INTO [Z_ManualTC_Log] ([ID],[Z_ManualTC_StudentData_ID],[TCTYPEID],[UserID],[DateModified]) VALUES (@L,@ID,@T,@U,GETDATE())",
                new SqlParameter("@L", Functions.GetNewIDWithWhere("Z_ManualTC_Log", "ID", "")), new SqlParameter("@ID", id),
                new SqlParameter("@T", tcTypeID), new SqlParameter("@U", Statics.UserID));
            // The type is joined through @T, the type passed in, not the row's own TCTypeID. LEFT
            // JOINs keep the row when a class or type is missing, leaving those columns null.
            Frm_Certificate.ShowReport(viewer, "ManualTC", "SELECT " + Frm_Certificate.College + @",[d].*,[ac].[CourseName] AS [AdmissionClass],
                [lc].[CourseName] AS [LeavingClass],[ty].[TCType] FROM [Z_ManualTC_StudentData] [d]
                LEFT JOIN [Z_ManualTC_Course] [ac] ON [ac].[CourseID]=[d].[AdmissionCourseID] LEFT JOIN [Z_ManualTC_Course] [lc] ON [lc].[CourseID]=[d].[LeavingCourseID]
                LEFT JOIN [Z_ManualTC_TCType] [ty] ON [ty].[TCTypeID]=@T" + Frm_Certificate.CollegeJoin + " WHERE [d].[ID]=@ID",
                new SqlParameter("@T", tcTypeID), new SqlParameter("@ID", id));
        }
    }
}
