/*
 * Holds the caste list of the admission form and its one adapter, which reads every tbl_Caste row.
 */
namespace CMS
{
    /// <summary>
    /// The castes (tbl_Caste) offered by the admission form.
    /// </summary>
    public class DS_Cast : TypedDataSet
    {
        public tbl_CasteDataTable tbl_Caste { get { return Table<tbl_CasteDataTable>(); } }

        public class tbl_CasteDataTable : TypedDataTable
        {
            public tbl_CasteDataTable() : base("tbl_Caste", "Casteid:int", "CasteCode", "Description") { }
        }
    }
}

namespace CMS.DS_CastTableAdapters
{
    public class tbl_CasteTableAdapter : TypedTableAdapter
    {
        public int Fill(DS_Cast.tbl_CasteDataTable t)
        {
            // Reads every caste, sorted by CasteCode rather than by Casteid.
            return Fill(t, "SELECT [Casteid],[CasteCode],[Description] FROM [tbl_Caste] ORDER BY [CasteCode]");
        }
    }
}
