/*
 * Adds to DS_Display_All a table of the subjects recorded for one admission. Its adapter fills
 * that table by joining tbl_Admission_Subjects to tbl_Subject for the admission ID passed in.
 */
using System.Data.SqlClient;

namespace CMS
{
    public partial class DS_Display_All
    {
        /// <summary>The subjects an admission took (tbl_Admission_Subjects with tbl_Subject).</summary>
        public tbl_Subject_ByAdmissionIDDataTable tbl_Subject_ByAdmissionID { get { return Table<tbl_Subject_ByAdmissionIDDataTable>(); } }

        public class tbl_Subject_ByAdmissionIDDataTable : TypedDataTable
        {
            public tbl_Subject_ByAdmissionIDDataTable() : base("tbl_Subject_ByAdmissionID", "admissionID:int", "SubjectID:int", "SubjectCode", "SubjectName") { }
        }
    }
}

namespace CMS.DS_Display_AllTableAdapters
{
    public class tbl_Subject_ByAdmissionIDTableAdapter : TypedTableAdapter
    {
        public int Fill(DS_Display_All.tbl_Subject_ByAdmissionIDDataTable t, int admissionId)
        {
            // The INNER JOIN drops a subject link whose tbl_Subject row no longer exists. Rows are
            // sorted by subject code. An admission with no subjects leaves the table empty.
            return Fill(t, "SELECT [a].[admissionID],[a].[SubjectID],[s].[SubjectCode],[s].[SubjectName] FROM [tbl_Admission_Subjects] [a] "
                + "INNER JOIN [tbl_Subject] [s] ON [s].[ID]=[a].[SubjectID] WHERE [a].[admissionID]=@ID ORDER BY [s].[SubjectCode]",
                new SqlParameter("@ID", admissionId));
        }
    }
}
