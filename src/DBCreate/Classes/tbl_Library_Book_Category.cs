namespace CMS.DBCreate.Classes
{
	static class tbl_Library_Book_Category
	{
        /// <summary>
        /// This function creates the Library_Book_Category table.
        /// </summary>
        /// <param name="TableName">Name of the Table</param>
        public static void CreateTable(string TableName)
        {
            // Runs before the column calls, which add to the table named here.
            ClsFunctions.CreateTableString(TableName);
            CreateTableFields(TableName);
        }

        /// <summary>
        /// This function creates the Library_Book_Category Table Fields.
        /// </summary>
        /// <param name="TableName">Name of the Table</param>
        public static void CreateTableFields(string TableName)
        {
            // ID is the key that tbl_Library_Books.BookCategoryID refers to; the caller supplies it.
            ClsFunctions.CreateTableField(TableName, "ID", "INT", true, "NOTNULL");
            // The category name allows NULL and up to 255 characters.
            ClsFunctions.CreateTableField(TableName, "BookCategory", "nvarchar(255)", false, "NULL");
        }
    }
}
