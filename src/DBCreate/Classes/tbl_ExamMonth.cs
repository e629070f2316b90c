namespace CMS.DBCreate.Classes
{
	static class tbl_ExamMonth
	{
        /// <summary>
        /// This function creates the ExamMonth table.
        /// </summary>
        /// <param name="TableName">Name of the Table</param>
        public static void CreateTable(string TableName)
        {
            // Runs before the column calls, which add to the table named here.
            ClsFunctions.CreateTableString(TableName);
            CreateTableFields(TableName);
        }

        /// <summary>
        /// This function creates the ExamMonth Table Fields.
        /// </summary>
        /// <param name="TableName">Name of the Table</param>
        public static void CreateTableFields(string TableName)
        {
            // Only ID passes true for the fourth argument here.
            ClsFunctions.CreateTableField(TableName, "ID", "INT", true, "NOTNULL");
            // The month name is free text of up to 50 characters and may be NULL.
            ClsFunctions.CreateTableField(TableName, "ExamMonth", "nvarchar(50)", false, "NULL");
            ClsFunctions.CreateTableField(TableName, "User_ID", "INT", false, "NULL");
            ClsFunctions.CreateTableField(TableName, "DateModified", "DATETIME", false, "NULL");
        }
    }
}
