namespace CMS.Library
{
    /// <summary>
    /// Book Master: the library's books (tbl_Library_Books): accession number, title, author,
    /// ISBN, category, rack, quantity and status.
    /// </summary>
    public class Frm_Book_Master : Frm_Master
    {
        public Frm_Book_Master() : base("Book Master", "tbl_Library_Books", "ID")
        {
            AddText("AccNo", "Accession No", true, true);
            AddText("NameOfBook", "Title", true, false);
            AddText("Author", "Author", false, false);
            AddText("ISBN", "ISBN", false, false);
            AddCombo("BookCategoryID", "Category", "tbl_Library_Book_Category", "ID", "BookCategory");
            AddText("RackLocation", "Rack", false, false);
            AddText("AvailableQuantity", "Quantity", false, false);
            AddText("BookStatus", "Status", false, false);
        }
    }
}
