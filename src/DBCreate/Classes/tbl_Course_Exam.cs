namespace CMS.DBCreate.Classes
{
	static class tbl_Course_Exam
	{
        /// <summary>
        /// This function creates the Course_Exam table.
        /// </summary>
        /// <param name="TableName">Name of the Table</param>
        public static void CreateTable(string TableName)
        {
            // Runs before the column calls, which add to the table named here.
            ClsFunctions.CreateTableString(TableName);
            CreateTableFields(TableName);
        }

        /// <summary>
        /// This function creates the Course_Exam Table Fields.
        /// </summary>
        /// <param name="TableName">Name of the Table</param>
        public static void CreateTableFields(string TableName)
        {
            // Only Id passes true for the fourth argument here.
            ClsFunctions.CreateTableField(TableName, "Id", "INT", true, "NOTNULL");
            // CourseID is NOTNULL, so every exam row must name a course.
            ClsFunctions.CreateTableField(TableName, "CourseID", "INT", false, "NOTNULL");
            ClsFunctions.CreateTableField(TableName, "CourseExam", "nvarchar(50)", false, "NOTNULL");
            ClsFunctions.CreateTableField(TableName, "User_ID", "int", false, "NOTNULL");
            // Every column in this table is NOTNULL, so an insert must supply all of them.
            ClsFunctions.CreateTableField(TableName, "DateModified", "datetime", false, "NOTNULL");
        }
    }
}
