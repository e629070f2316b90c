/*
 * Builds the course table under the name the caller passes in. CreateTable calls
 * ClsFunctions.CreateTableString with that name and then CreateTableFields, which sends one
 * ClsFunctions.CreateTableField call per column with its name, SQL Server type text, a flag and a
 * nullability word.
 */
namespace CMS.DBCreate.Classes
{
	static class tbl_Course
	{
        /// <summary>
        /// This function creates the Course table.
        /// </summary>
        /// <param name="TableName">Name of the Table</param>
        public static void CreateTable(string TableName)
        {
            ClsFunctions.CreateTableString(TableName);
            CreateTableFields(TableName);
        }

        /// <summary>
        /// This function creates the Course Table Fields.
        /// </summary>
        /// <param name="TableName">Name of the Table</param>
        public static void CreateTableFields(string TableName)
        {
            // courseid is the only column in this table passed true as the fourth argument.
            ClsFunctions.CreateTableField(TableName, "courseid", "INT", true, "NOTNULL");
            ClsFunctions.CreateTableField(TableName, "coursename", "nvarchar(50)", false, "NOTNULL");
            ClsFunctions.CreateTableField(TableName, "branchname", "nvarchar(50)", false, "NOTNULL");
            ClsFunctions.CreateTableField(TableName, "User_ID", "int", false, "NOTNULL");
            // DateModified is NOTNULL here, as are the four columns above it. Every column after
            // it allows NULL.
            ClsFunctions.CreateTableField(TableName, "DateModified", "datetime", false, "NOTNULL");
            ClsFunctions.CreateTableField(TableName, "SectionId", "int", false, "NULL");
            ClsFunctions.CreateTableField(TableName, "UniversityID", "int", false, "NULL");
            ClsFunctions.CreateTableField(TableName, "CourseDescription", "nvarchar(100)", false, "NULL");
            ClsFunctions.CreateTableField(TableName, "facultyid", "int", false, "NULL");
            ClsFunctions.CreateTableField(TableName, "DegreeID", "int", false, "NULL");
        }
    }
}
