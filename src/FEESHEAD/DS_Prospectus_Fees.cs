/*
 * Backs the prospectus-style fee screen with three tables. The first holds the fee heads already
 * defined for a transaction type, with their course and fee type names. The second lists the
 * transaction types other than admission, and the third the head types of one transaction type.
 * Each adapter fills its table with a single query, and the first and third are filtered by the
 * transaction type ID passed in.
 */
using System.Data.SqlClient;

namespace CMS.FEESHEAD
{
    /// <summary>
    /// The non-admission transaction types, the fee heads defined for one of them, and the head
    /// types (tbl_FeesHeadType) that belong to it, as Frm_Prospectus_Fees_Head binds them.
    /// </summary>
    public class DS_Prospectus_Fees : TypedDataSet
    {
        public tbl_PROS_Fees_CriteriaDataTable tbl_PROS_Fees_Criteria { get { return Table<tbl_PROS_Fees_CriteriaDataTable>(); } }
        public tbl_TranType_LimitedDataTable tbl_TranType_Limited { get { return Table<tbl_TranType_LimitedDataTable>(); } }
        public CopyFeesHead_ByTranTypeIDDataTable CopyFeesHead_ByTranTypeID { get { return Table<CopyFeesHead_ByTranTypeIDDataTable>(); } }

        public class tbl_PROS_Fees_CriteriaDataTable : TypedDataTable
        {
            /// <summary>
            /// The columns match the adapter's SELECT by name. AcademicYear is text and may hold
            /// '-' for a structure saved without a year.
            /// </summary>
            public tbl_PROS_Fees_CriteriaDataTable() : base("tbl_PROS_Fees_Criteria", "FeesHeadMasterID:int", "srno:int", "coursename", "feestype",
                "FeesHeadName", "FeesHeadAmount:decimal", "TranTypeID:int", "ExamClassId:int", "AcademicYear")
            {
            }
        }

        public class tbl_TranType_LimitedDataTable : TypedDataTable
        {
            public tbl_TranType_LimitedDataTable() : base("tbl_TranType_Limited", "TranTypeID:int", "TranType")
            {
            }
        }

        public class CopyFeesHead_ByTranTypeIDDataTable : TypedDataTable
        {
            public CopyFeesHead_ByTranTypeIDDataTable() : base("CopyFeesHead_ByTranTypeID", "FeesHeadTypeID:int", "FeesHeadName", "TranTypeID:int")
            {
            }
        }
    }
}

namespace CMS.FEESHEAD.DS_Prospectus_FeesTableAdapters
{
    public class tbl_PROS_Fees_CriteriaTableAdapter : TypedTableAdapter
    {
        public int Fill(DS_Prospectus_Fees.tbl_PROS_Fees_CriteriaDataTable dataTable, int tranTypeId)
        {
            // The head type is an INNER JOIN, so a head whose type row is gone is dropped. Course
            // and fee type are LEFT JOINs, so a structure saved with CourseID or FeesTypeID 0
            // still appears, with NULL for those names. Frm_Fees_Head writes such zeros for a
            // screen without that choice. Rows are grouped by structure ID, then ordered by srno.
            return Fill(dataTable, @"SELECT m.[FeesHeadMasterID], m.[srno], c.[coursename], f.[feestype], h.[FeesHeadName], m.[FeesHeadAmount],
                    m.[TranTypeID], m.[ExamClassId], m.[AcademicYear]
                FROM [tbl_Fees_Head_Master] m INNER JOIN [tbl_FeesHeadType] h ON h.[FeesHeadTypeID] = m.[FeesHeadTypeID]
                    LEFT JOIN [tbl_Course] c ON c.[courseid] = m.[CourseID] LEFT JOIN [tbl_Fees_Type] f ON f.[feestypeid] = m.[FeesTypeID]
                WHERE m.[TranTypeID] = @TranTypeID ORDER BY m.[FeesHeadMasterID], m.[srno]", new SqlParameter("@TranTypeID", tranTypeId));
        }
    }

    /// <summary>
    /// Every transaction type but admission (TranTypeID 1), which has its own fee structure.
    /// </summary>
    public class tbl_TranType_LimitedTableAdapter : TypedTableAdapter
    {
        public int Fill(DS_Prospectus_Fees.tbl_TranType_LimitedDataTable dataTable)
        {
            // The '<> 1' test keeps this list in step with Frm_Fees_Head, which treats TranTypeID
            // 1 as the admission structure.
            return Fill(dataTable, "SELECT [TranTypeID], [TranType] FROM [tbl_TranType] WHERE [TranTypeID] <> 1 ORDER BY [TranTypeID]");
        }
    }

    public class CopyFeesHead_ByTranTypeIDTableAdapter : TypedTableAdapter
    {
        public int Fill(DS_Prospectus_Fees.CopyFeesHead_ByTranTypeIDDataTable dataTable, int tranTypeId)
        {
            // These are the head types a new structure is built from. Ordering by FeesHeadTypeID
            // matches Frm_Fees_Head's CreateHeads, which numbers srno in that same order.
            return Fill(dataTable, "SELECT [FeesHeadTypeID], [FeesHeadName], [TranTypeID] FROM [tbl_FeesHeadType] WHERE [TranTypeID] = @TranTypeID ORDER BY [FeesHeadTypeID]",
                new SqlParameter("@TranTypeID", tranTypeId));
        }
    }
}
