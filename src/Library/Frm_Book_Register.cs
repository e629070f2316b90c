namespace CMS.Library
{
    /// <summary>
    /// Book Register: the accession register of all the library's books (tbl_Library_Books).
    /// </summary>
    public class Frm_Book_Register : Frm_Report
    {
        public Frm_Book_Register() : base("Book Register")
        {
            AddQuery("BookRegister", @"SELECT [b].[AccNo],[b].[NameOfBook] AS [Book],[b].[Author],[b].[ISBN],[c].[BookCategory] AS [Category],
                [b].[RackLocation] AS [Rack],[b].[AvailableQuantity] AS [Quantity],[b].[BookStatus] AS [Status]
                FROM [tbl_Library_Books] [b] LEFT JOIN [tbl_Library_Book_Category] [c] ON [c].[ID]=[b].[BookCategoryID] ORDER BY [b].[ID]");
        }
    }
}
