/*
 * Records and prints a migration certificate for a student who already has a TC. Record gets the
 * TC parameter from WithTC and adds a tbl_TCMigration row only if that TC has none. It then marks
 * the TC as migration-printed with the picked date and returns the parameter for the base's print
 * query, which joins tbl_TCMigration.
 */
using System.Data.SqlClient;
using System.Windows.Forms;

namespace CMS.TC.MIGRATION
{
    /// <summary>
    /// Migration Certificate: for a student with a TC, records tbl_TCMigration (next MigrationID, once per TC) and
    /// tbl_TCStatus.MigrationPrinted / MigrationDate, and prints it.
    /// </summary>
    public class Frm_MigrationCertificate : Frm_Certificate
    {
        private DateTimePicker dtpMigrationDate;

        public Frm_MigrationCertificate() : base("Migration Certificate", "&Save && Print", "Migration",
            "SELECT [m].[MigrationID]," + Print_TC.Columns + Print_TC.From + " INNER JOIN [tbl_TCMigration] [m] ON [m].[TCID]=[t].[ID] WHERE [t].[ID]=@TCID")
        {
            dtpMigrationDate = AddDate("dtpMigrationDate", "Migration Date");
        }

        protected override SqlParameter[] Record(DataGridViewRow row)
        {
            SqlParameter[] parameters = WithTC(row);
            // A null from WithTC ends the save with nothing written, and the null is returned
            // unchanged.
            if (parameters == null)
                return null;
            object tc = parameters[0].Value;
            // The count check keeps one migration row per TC. A repeat print keeps the first
            // MigrationID, while the date in tbl_TCStatus takes the latest pick.
            if (Functions.ScalarInt("SELECT COUNT(*) FROM [tbl_TCMigration] WHERE [TCID]=@TCID", new SqlParameter("@TCID", tc)) == 0)
                Functions.Scalar("INSERT INTO [tbl_TCMigration] ([MigrationID],[TCID],[UserID],[DateModified]) VALUES (@ID,@TCID,@U,GETDATE())",
                    new SqlParameter("@ID", Functions.GetNewIDWithWhere("tbl_TCMigration", "MigrationID", "")), new SqlParameter("@TCID", tc), new SqlParameter("@U", Statics.UserID));
            Functions.Scalar("UPDATE [tbl_TCStatus] SET [MigrationPrinted]=1,[MigrationDate]=@D WHERE [ID]=@TCID",
                new SqlParameter("@D", dtpMigrationDate.Value.Date), new SqlParameter("@TCID", tc));
            return parameters;
        }
    }
}
