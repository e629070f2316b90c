/*
 * Supplies the college heading for printed receipts. It is a typed table of tbl_College's names,
 * address, codes and contacts, filled by the adapter.
 */
using System.Data.SqlClient;

namespace CMS
{
    /// <summary>
    /// The college's heading for printed receipts (tbl_College).
    /// </summary>
    public class DS_Print : TypedDataSet
    {
        public tbl_CollegeDataTable tbl_College { get { return Table<tbl_CollegeDataTable>(); } }

        public class tbl_CollegeDataTable : TypedDataTable
        {
            public tbl_CollegeDataTable() : base("tbl_College", "ID:int", "SansthaName", "CollegeName", "CollegeAddress", "UDISE",
                "IndexNumber", "UniversityCode", "emailid", "mobilenumber") { }
        }
    }
}

namespace CMS.DS_PrintTableAdapters
{
    public class tbl_CollegeTableAdapter : TypedTableAdapter
    {
        public int Fill(DS_Print.tbl_CollegeDataTable t)
        {
            // There is no WHERE, so every college row is returned, lowest ID first, and not just
            // one row.
            return Fill(t, "SELECT [ID],[SansthaName],[CollegeName],[CollegeAddress],[UDISE],[IndexNumber],[UniversityCode],[emailid],[mobilenumber] "
                + "FROM [tbl_College] ORDER BY [ID]");
        }
    }
}
