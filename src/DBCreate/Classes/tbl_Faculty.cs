namespace CMS.DBCreate.Classes
{
	static class tbl_Faculty
	{
        /// <summary>
        /// This function creates the Faculty table.
        /// </summary>
        /// <param name="TableName">Name of the Table</param>
        public static void CreateTable(string TableName)
        {
            // Runs before the column calls, which add to the table named here.
            ClsFunctions.CreateTableString(TableName);
            CreateTableFields(TableName);
        }

        /// <summary>
        /// This function creates the Faculty Table Fields.
        /// </summary>
        /// <param name="TableName">Name of the Table</param>
        public static void CreateTableFields(string TableName)
        {
            // Only facultyid passes true for the fourth argument here.
            ClsFunctions.CreateTableField(TableName, "facultyid", "INT", true, "NOTNULL");
            // The name, user and date columns all allow NULL.
            ClsFunctions.CreateTableField(TableName, "facultyname", "nvarchar(50)", false, "NULL");
            ClsFunctions.CreateTableField(TableName, "User_ID", "int", false, "NULL");
            ClsFunctions.CreateTableField(TableName, "DateModified", "datetime", false, "NULL");
        }
    }
}
