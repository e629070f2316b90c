/*
 * Holds the GOI status list for the admission form: a two-column typed table and an adapter that
 * reads all of tbl_GOIStatus in ID order.
 */
namespace CMS
{
    /// <summary>
    /// The GOI statuses (tbl_GOIStatus) offered by the admission form.
    /// </summary>
    public class DS_GOIStatus : TypedDataSet
    {
        public tbl_GOIStatusDataTable tbl_GOIStatus { get { return Table<tbl_GOIStatusDataTable>(); } }

        public class tbl_GOIStatusDataTable : TypedDataTable
        {
            /// <summary>
            /// The two column names match, in order, the two columns the adapter selects.
            /// </summary>
            public tbl_GOIStatusDataTable() : base("tbl_GOIStatus", "ID:int", "GOIStatus") { }
        }
    }
}

namespace CMS.DS_GOIStatusTableAdapters
{
    public class tbl_GOIStatusTableAdapter : TypedTableAdapter
    {
        public int Fill(DS_GOIStatus.tbl_GOIStatusDataTable t)
        {
            return Fill(t, "SELECT [ID],[GOIStatus] FROM [tbl_GOIStatus] ORDER BY [ID]");
        }
    }
}
