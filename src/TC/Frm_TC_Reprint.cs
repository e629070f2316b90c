/*
 * Reprints a TC through the Print_TC base and adds one to the student's print count on each
 * reprint.
 */
using System.Data.SqlClient;
using System.Windows.Forms;

namespace CMS.TC
{
    /// <summary>
    /// Reprint TC: print an issued TC again, counting the print in tbl_TCDetails.PrintStatus.
    /// </summary>
    public class Frm_TC_Reprint : Print_TC
    {
        public Frm_TC_Reprint() : base("Reprint TC") { }

        protected override SqlParameter[] Record(DataGridViewRow row)
        {
            SqlParameter[] parameters = WithTC(row);
            // A null from WithTC leaves the count untouched and is returned as it is. A NULL count
            // becomes 1 on the first reprint.
            if (parameters != null)
                Functions.Scalar("UPDATE [tbl_TCDetails] SET [PrintStatus]=ISNULL([PrintStatus],0)+1,[User_ID]=@U,[DateModified]=GETDATE() WHERE [AdmissionID]=@A",
                    new SqlParameter("@U", Statics.UserID), new SqlParameter("@A", row.Cells["admissionID"].Value));
            return parameters;
        }
    }
}
