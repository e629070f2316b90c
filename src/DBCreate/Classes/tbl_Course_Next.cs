namespace CMS.DBCreate.Classes
{
	static class tbl_Course_Next
	{
        /// <summary>
        /// This function creates the Course_Next table.
        /// </summary>
        /// <param name="TableName">Name of the Table</param>
        public static void CreateTable(string TableName)
        {
            // Runs before the column calls, which add to the table named here.
            ClsFunctions.CreateTableString(TableName);
            CreateTableFields(TableName);
        }

        /// <summary>
        /// This function creates the Course_Next Table Fields.
        /// </summary>
        /// <param name="TableName">Name of the Table</param>
        public static void CreateTableFields(string TableName)
        {
            // Only CNID passes true for the fourth argument here.
            ClsFunctions.CreateTableField(TableName, "CNID", "INT", true, "NOTNULL");
            // Both course ids allow NULL, so a row may name a current course with no next one, or
            // the reverse.
            ClsFunctions.CreateTableField(TableName, "CurrentCourseID", "INT", false, "NULL");
            ClsFunctions.CreateTableField(TableName, "NextCourseID", "int", false, "NULL");
        }
    }
}
