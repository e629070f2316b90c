namespace CMS.DBCreate.Classes
{
	static class tbl_GOIStatus
	{
        /// <summary>
        /// This function creates the GOIStatus table.
        /// </summary>
        /// <param name="TableName">Name of the Table</param>
        public static void CreateTable(string TableName)
        {
            // Runs before the column calls, which add to the table named here.
            ClsFunctions.CreateTableString(TableName);
            CreateTableFields(TableName);
        }

        /// <summary>
        /// This function creates the GOIStatus Table Fields.
        /// </summary>
        /// <param name="TableName">Name of the Table</param>
        public static void CreateTableFields(string TableName)
        {
            // Only ID passes true for the fourth argument here.
            ClsFunctions.CreateTableField(TableName, "ID", "INT", true, "NOTNULL");
            // Both columns are NOTNULL, so every row needs a status text.
            ClsFunctions.CreateTableField(TableName, "GOIStatus", "nvarchar(50)", false, "NOTNULL");
        }
    }
}
