/*
 * Book-category screen on Frm_Master: the constructor names the table, key column and one text
 * field, and SaveRow copies that field into a ClsBookCategory and passes it to Insert with N_E.
 */
namespace CMS.Library.BookCategory
{
    /// <summary>
    /// Book Category: the library's book categories (tbl_Library_Book_Category), saved through ClsBookCategory.
    /// </summary>
    public class Frm_Book_Category : Frm_Master
    {
        public Frm_Book_Category() : base("Book Category", "tbl_Library_Book_Category", "ID")
        {
            AddText("BookCategory", "Book Category", true, true);
        }

        protected override void SaveRow(int id, string N_E)
        {
            ClsBookCategory D = new ClsBookCategory();
            D.ID = id;
            // The cast throws InvalidCastException if Value returns anything other than a string
            // or null.
            D.BookCategory = (string)Value("BookCategory");
            D.Insert(D, N_E);
        }
    }
}
