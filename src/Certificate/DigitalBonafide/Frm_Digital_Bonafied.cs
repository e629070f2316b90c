/*
 * Issues a digital bonafide certificate for a student picked in the base certificate form. Record
 * inserts a new tbl_Digital_Bonafied row for the selected grid row and returns its ID as @ID, the
 * parameter the Sql query filters on to print that certificate.
 */
using System;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace CMS.Certificate.DigitalBonafide
{
    /// <summary>
    /// Digital Bonafide Certificate: an admitted student's bonafide, recorded in tbl_Digital_Bonafied with the next
    /// BonafiedNumber and its date, and printed.
    /// </summary>
    public class Frm_Digital_Bonafied : Frm_Certificate
    {
        /// <summary>The digital bonafide of @ID with the student's class and year.</summary>
        public const string Sql = "SELECT " + College + ",[b].[BonafiedNumber],[b].[BonafiedDate]," + Student + @",[co].[coursename],[a].[admissionyear] AS [AcademicYear]
            FROM [tbl_Digital_Bonafied] [b] INNER JOIN [tbl_Student] [s] ON [s].[studentID]=[b].[studentID]
            INNER JOIN [tbl_Admission] [a] ON [a].[admissionID]=[b].[admissionID] LEFT JOIN [tbl_Course] [co] ON [co].[courseid]=[a].[courseid]" + CollegeJoin + " WHERE [b].[ID]=@ID";

        private DateTimePicker dtpBonafiedDate;

        public Frm_Digital_Bonafied() : base("Digital Bonafide Certificate", "&Save && Print", "Bonafide", Sql)
        {
            dtpBonafiedDate = AddDate("dtpBonafiedDate", "Bonafide Date");
        }

        protected override SqlParameter[] Record(DataGridViewRow row)
        {
            int id = Functions.GetNewIDWithWhere("tbl_Digital_Bonafied", "ID", "");
            // ID and BonafiedNumber each come from their own GetNewIDWithWhere call. CreatedOn is
            // the server's GETDATE(), while the bonafide date is the picker's date with the time
            // removed.
            Functions.Scalar(@"INSERT INTO [tbl_Digital_Bonafied] ([ID],[BonafiedNumber],[BonafiedDate],[studentID],[admissionID],[CreatedBy],[CreatedOn],[SystemName])
                VALUES (@ID,@Number,@Date,@S,@A,@U,GETDATE(),@System)", new SqlParameter("@ID", id),
                new SqlParameter("@Number", Functions.GetNewIDWithWhere("tbl_Digital_Bonafied", "BonafiedNumber", "")), new SqlParameter("@Date", dtpBonafiedDate.Value.Date),
                new SqlParameter("@S", row.Cells["studentid"].Value), new SqlParameter("@A", row.Cells["admissionID"].Value),
                new SqlParameter("@U", Statics.UserID), new SqlParameter("@System", Environment.MachineName));
            return new[] { new SqlParameter("@ID", id) };
        }
    }
}
