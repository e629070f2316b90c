/*
 * Builds the library card table under the name the caller passes in. CreateTable calls
 * ClsFunctions.CreateTableString with that name and then CreateTableFields, which issues one
 * ClsFunctions.CreateTableField call per column, passing its name, SQL Server type text, a flag
 * and a nullability word.
 */
namespace CMS.DBCreate.Classes
{
	static class tbl_Library_Card
	{
        /// <summary>
        /// This function creates the Library_Card table.
        /// </summary>
        /// <param name="TableName">Name of the Table</param>
        public static void CreateTable(string TableName)
        {
            ClsFunctions.CreateTableString(TableName);
            CreateTableFields(TableName);
        }

        /// <summary>
        /// This function creates the Library_Card Table Fields.
        /// </summary>
        /// <param name="TableName">Name of the Table</param>
        public static void CreateTableFields(string TableName)
        {
            // ID is the only NOTNULL column and the only one passed true as the fourth argument.
            // Every other column allows NULL.
            ClsFunctions.CreateTableField(TableName, "ID", "INT", true, "NOTNULL");
            ClsFunctions.CreateTableField(TableName, "AdmissionID", "INT", false, "NULL");
            ClsFunctions.CreateTableField(TableName, "GRN", "nvarchar(50)", false, "NULL");
            ClsFunctions.CreateTableField(TableName, "StudentID", "int", false, "NULL");
            // AccNo is nvarchar(50) here and BookID below is an int, matching the types of AccNo
            // and ID in tbl_Library_Books.
            ClsFunctions.CreateTableField(TableName, "AccNo", "nvarchar(50)", false, "NULL");
            // DateOfIssue, DateOfReturn and ExpectedDateofReturn use SQL Server's date type, which
            // has no time part. DateModified uses datetime.
            ClsFunctions.CreateTableField(TableName, "DateOfIssue", "date", false, "NULL");
            ClsFunctions.CreateTableField(TableName, "DateOfReturn", "date", false, "NULL");
            ClsFunctions.CreateTableField(TableName, "Fine", "int", false, "NULL");
            ClsFunctions.CreateTableField(TableName, "User_ID", "int", false, "NULL");
            ClsFunctions.CreateTableField(TableName, "DateModified", "datetime", false, "NULL");
            ClsFunctions.CreateTableField(TableName, "ExpectedDateofReturn", "Date", false, "NULL");
            ClsFunctions.CreateTableField(TableName, "BookStatus", "nvarchar(50)", false, "NULL");
            ClsFunctions.CreateTableField(TableName, "CardID", "nvarchar(50)", false, "NULL");
            ClsFunctions.CreateTableField(TableName, "BookID", "int", false, "NULL");
        }
    }
}
