/*
 * Builds the library books table under the name the caller passes in. CreateTable calls
 * ClsFunctions.CreateTableString with that name and then CreateTableFields, which sends one
 * ClsFunctions.CreateTableField call per column with its name, SQL Server type text, a flag and a
 * nullability word.
 */
namespace CMS.DBCreate.Classes
{
	static class tbl_Library_Books
	{
        /// <summary>
        /// This function creates the Library_Books table.
        /// </summary>
        /// <param name="TableName">Name of the Table</param>
        public static void CreateTable(string TableName)
        {
            ClsFunctions.CreateTableString(TableName);
            CreateTableFields(TableName);
        }

        /// <summary>
        /// This function creates the Library_Books Table Fields.
        /// </summary>
        /// <param name="TableName">Name of the Table</param>
        public static void CreateTableFields(string TableName)
        {
            // ID is the only column passed true as the fourth argument. AccNo, the next column, is
            // the only other NOTNULL one.
            ClsFunctions.CreateTableField(TableName, "ID", "INT", true, "NOTNULL");
            ClsFunctions.CreateTableField(TableName, "AccNo", "nvarchar(50)", false, "NOTNULL");
            ClsFunctions.CreateTableField(TableName, "NameOfBook", "nvarchar(255)", false, "NULL");
            ClsFunctions.CreateTableField(TableName, "Author", "nvarchar(255)", false, "NULL");
            ClsFunctions.CreateTableField(TableName, "ISBN", "nvarchar(50)", false, "NULL");
            ClsFunctions.CreateTableField(TableName, "Description", "nvarchar(100)", false, "NULL");
            ClsFunctions.CreateTableField(TableName, "Language", "nvarchar(50)", false, "NULL");
            // BookCategoryID is a nullable int, the same type as the ID column in
            // tbl_Library_Book_Category.
            ClsFunctions.CreateTableField(TableName, "BookCategoryID", "int", false, "NULL");
            // PublishedYear is stored as text of up to 50 characters, not as a number.
            ClsFunctions.CreateTableField(TableName, "PublishedYear", "nvarchar(50)", false, "NULL");
            ClsFunctions.CreateTableField(TableName, "RackLocation", "nvarchar(50)", false, "NULL");
            ClsFunctions.CreateTableField(TableName, "AvailableQuantity", "int", false, "NULL");
            ClsFunctions.CreateTableField(TableName, "User_ID", "int", false, "NULL");
            ClsFunctions.CreateTableField(TableName, "DateModified", "datetime", false, "NULL");
            // BookStatus is nvarchar(50), the same type as BookStatus in tbl_Library_Card.
            ClsFunctions.CreateTableField(TableName, "BookStatus", "nvarchar(50)", false, "NULL");
        }
    }
}
