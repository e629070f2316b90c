using System.Data.SqlClient;
using System.Windows.Forms;

namespace CMS.TC
{
    /// <summary>
    /// Transfer Certificate: print the TC of a chosen student who has one.
    /// </summary>
    public class Print_TC : Frm_Certificate
    {
        /// <summary>The TC of @TCID: college, student, admission and leaving, conduct, result and print status.</summary>
        public const string Sql = "SELECT " + Columns + From;
        public const string Columns = College + ",[t].[ID] AS [TCNumber],[t].[RegisterNumber],[t].[TCDate]," + Student + @",
            [t].[AdmissionDate],[ca].[coursename] AS [AdmittedInClass],[t].[DateOfLeaving],[cl].[coursename] AS [LeftInClass],
            [t].[Conduct],[t].[Result],[t].[Remarks],[t].[TCStatus],[d].[PrintStatus],[t].[MigrationDate]";
        public const string From = @" FROM [tbl_TCStatus] [t] INNER JOIN [tbl_Student] [s] ON [s].[studentID]=[t].[studentid]
            LEFT JOIN [tbl_Course] [ca] ON [ca].[courseid]=[t].[AdmittedInClassID] LEFT JOIN [tbl_Course] [cl] ON [cl].[courseid]=[t].[LeftInClassID]
            LEFT JOIN [tbl_TCDetails] [d] ON [d].[AdmissionID]=[t].[AdmissionID]" + CollegeJoin;

        public Print_TC() : this("Transfer Certificate") { }

        protected Print_TC(string title) : base(title, "&Print", "TC", Sql + " WHERE [t].[ID]=@TCID")
        {
            PrintOnly = true;
        }

        protected override SqlParameter[] Record(DataGridViewRow row)
        {
            return WithTC(row);
        }
    }
}
