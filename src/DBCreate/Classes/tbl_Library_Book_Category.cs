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
            // In this table ID passes false for the fourth argument and allows NULL.
            ClsFunctions.CreateTableField(TableName, "ID", "INT", false, "NULL");
            // The category name allows NULL and up to 255 characters.
            ClsFunctions.CreateTableField(TableName, "BookCategory", "nvarchar(255)", false, "NULL");
        }
    }
}
