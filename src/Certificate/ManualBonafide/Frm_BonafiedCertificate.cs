/*
 * Records a bonafide certificate typed in by hand and prints it after each save. The base
 * Frm_Master builds the fields from the AddText, AddCombo and AddDate calls and saves them. This
 * class's SaveRow then numbers a new certificate, stamps the user and shows the report in its own
 * viewer.
 */
using System.Data.SqlClient;
using Microsoft.Reporting.WinForms;

namespace CMS.Certificate.ManualBonafide
{
    /// <summary>
    /// Manual Bonafide Certificate: a bonafide for a typed-in name, course, year, date of birth (and in words), caste
    /// and category, saved to tbl_Manual_Bonafied (a new one with the next BonafiedNumber) and printed.
    /// </summary>
    public class Frm_BonafiedCertificate : Frm_Master
    {
        private ReportViewer reportViewer1;

        public Frm_BonafiedCertificate() : base("Manual Bonafide Certificate", "tbl_Manual_Bonafied", "ID")
        {
            AddText("StudentFullName", "Name", true, false);
            AddCombo("CourseID", "Course", "tbl_Course", "courseid", "coursename");
            AddCombo("AcademicYear", "Academic Year", "tbl_AcademicYear", "AcademicYear", "AcademicYear");
            AddDate("DOB", "Date of Birth");
            AddText("DOBINWORDS", "DOB in Words", false, false);
            AddCombo("CasteID", "Caste", "tbl_Caste", "Casteid", "CasteCode");
            AddCombo("CategoryID", "Category", "tbl_Category", "categoryid", "categorycode");
            AddDate("BonafiedDate", "Bonafide Date");
            reportViewer1 = Frm_Certificate.NewViewer(this);
        }

        protected override void SaveRow(int id, string N_E)
        {
            base.SaveRow(id, N_E);
            // Runs after base.SaveRow, because this UPDATE only finds the row once it exists; an
            // edited certificate keeps its existing number.
            if (N_E == "New")
                Functions.Scalar("UPDATE [tbl_Manual_Bonafied] SET [BonafiedNumber]=@N WHERE [ID]=@ID",
                    new SqlParameter("@N", Functions.GetNewIDWithWhere("tbl_Manual_Bonafied", "BonafiedNumber", "")), new SqlParameter("@ID", id));
            // The user is written on every save, whether the certificate is new or edited.
            Functions.Scalar("UPDATE [tbl_Manual_Bonafied] SET [UserID]=@U WHERE [ID]=@ID", new SqlParameter("@U", Statics.UserID), new SqlParameter("@ID", id));
            // Course, caste and category are LEFT JOINs, so a certificate with no matching course,
            // caste or category still prints with those fields blank.
            Frm_Certificate.ShowReport(reportViewer1, "Bonafide", "SELECT " + Frm_Certificate.College + @",[m].[BonafiedNumber],[m].[BonafiedDate],[m].[StudentFullName],
                [co].[coursename],[m].[AcademicYear],[m].[DOB],[m].[DOBINWORDS],[ca].[CasteCode],[g].[categorycode]
                FROM [tbl_Manual_Bonafied] [m] LEFT JOIN [tbl_Course] [co] ON [co].[courseid]=[m].[CourseID]
                LEFT JOIN [tbl_Caste] [ca] ON [ca].[Casteid]=[m].[CasteID] LEFT JOIN [tbl_Category] [g] ON [g].[categoryid]=[m].[CategoryID]"
                + Frm_Certificate.CollegeJoin + " WHERE [m].[ID]=@ID", new SqlParameter("@ID", id));
        }
    }
}
