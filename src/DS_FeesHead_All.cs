/*
 * Loads the heads of one fee structure into a typed dataset. The adapter selects the
 * tbl_Fees_Head_Master rows that match a course, fee type, academic year and transaction type. It
 * joins each row to its head name in tbl_FeesHeadType and orders the heads by srno.
 */
using System.Data.SqlClient;

namespace CMS
{
    /// <summary>
    /// The fee heads of one course, fee type, academic year and transaction type
    /// (tbl_Fees_Head_Master with the head names of tbl_FeesHeadType), in their serial order.
    /// </summary>
    public class DS_FeesHead_All : TypedDataSet
    {
        public _DS_FeesHead_AllDataTable _DS_FeesHead_All { get { return Table<_DS_FeesHead_AllDataTable>(); } }

        public class _DS_FeesHead_AllDataTable : TypedDataTable
        {
            public _DS_FeesHead_AllDataTable() : base("DS_FeesHead_All", "FeesHeadMasterID:int", "FeesHeadTypeID:int", "srno:int",
                "FeesHeadName", "FeesHeadAmount:decimal", "CourseID:int", "FeesTypeID:int") { }
        }
    }
}

namespace CMS.DS_FeesHead_AllTableAdapters
{
    public class DS_FeesHead_AllTableAdapter : TypedTableAdapter
    {
        public int Fill(DS_FeesHead_All._DS_FeesHead_AllDataTable t, int courseId, int feesTypeId, string academicYear, int tranTypeId)
        {
            // All four filters must match exactly. AcademicYear is compared as text, so a
            // structure saved with year '-' (as Frm_Fees_Head writes one) is found only when '-'
            // is passed. A head whose type row is missing is dropped by the INNER JOIN.
            return Fill(t, "SELECT [M].[FeesHeadMasterID],[M].[FeesHeadTypeID],[M].[srno],[T].[FeesHeadName],[M].[FeesHeadAmount],[M].[CourseID],[M].[FeesTypeID]"
                + " FROM [tbl_Fees_Head_Master] AS [M] INNER JOIN [tbl_FeesHeadType] AS [T] ON [T].[FeesHeadTypeID]=[M].[FeesHeadTypeID]"
                + " WHERE [M].[CourseID]=@CourseID AND [M].[FeesTypeID]=@FeesTypeID AND [M].[AcademicYear]=@AcademicYear AND [M].[TranTypeID]=@TranTypeID"
                + " ORDER BY [M].[srno]",
                new SqlParameter("@CourseID", courseId), new SqlParameter("@FeesTypeID", feesTypeId),
                new SqlParameter("@AcademicYear", academicYear), new SqlParameter("@TranTypeID", tranTypeId));
        }
    }
}
