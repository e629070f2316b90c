/*
 * Holds the sub-caste list for the admission form: a typed table of SubCasteID and SubCaste,
 * filled from tbl_SubCaste by the adapter.
 */
namespace CMS
{
    /// <summary>
    /// The sub-castes (tbl_SubCaste) offered by the admission form.
    /// </summary>
    public class DS_Subcaste : TypedDataSet
    {
        public tbl_SubCasteDataTable tbl_SubCaste { get { return Table<tbl_SubCasteDataTable>(); } }

        public class tbl_SubCasteDataTable : TypedDataTable
        {
            public tbl_SubCasteDataTable() : base("tbl_SubCaste", "SubCasteID:int", "SubCaste") { }
        }
    }
}

namespace CMS.DS_SubcasteTableAdapters
{
    public class tbl_SubCasteTableAdapter : TypedTableAdapter
    {
        public int Fill(DS_Subcaste.tbl_SubCasteDataTable t)
        {
            // Sorted by the name rather than the ID, so the list reads alphabetically.
            return Fill(t, "SELECT [SubCasteID],[SubCaste] FROM [tbl_SubCaste] ORDER BY [SubCaste]");
        }
    }
}
