/*
 * Builds the college information table under the name the caller passes in. CreateTable first
 * calls ClsFunctions.CreateTableString with that name, then calls CreateTableFields.
 * CreateTableFields makes one ClsFunctions.CreateTableField call per column, passing the column
 * name, SQL Server type text, a boolean flag and a nullability word. Because CreateTableFields is
 * public, it can also be run by itself against a name.
 */
namespace CMS.DBCreate.Classes
{
	static class tbl_College
	{
        /// <summary>
        /// This function creates the CollegeInformation table.
        /// </summary>
        /// <param name="TableName">Name of the Table</param>
        public static void CreateTable(string TableName)
        {
            // Runs before CreateTableFields, so the table-level call for TableName goes out ahead
            // of every column call. Calling CreateTableFields directly skips this step.
            ClsFunctions.CreateTableString(TableName);
            CreateTableFields(TableName);
        }

        /// <summary>
        /// This function creates the CollegeInformation Table Fields.
        /// </summary>
        /// <param name="TableName">Name of the Table</param>
        public static void CreateTableFields(string TableName)
        {
            // ID is the only column here passed true as the fourth argument. ID and the four
            // columns after it are the only NOTNULL ones; every column from DateModified on allows
            // NULL.
            ClsFunctions.CreateTableField(TableName, "ID", "INT", true, "NOTNULL");
            ClsFunctions.CreateTableField(TableName, "SansthaName", "nvarchar(150)", false, "NOTNULL");
            ClsFunctions.CreateTableField(TableName, "CollegeName", "nvarchar(150)", false, "NOTNULL");
            ClsFunctions.CreateTableField(TableName, "CollegeAddress", "nvarchar(150)", false, "NOTNULL");
            ClsFunctions.CreateTableField(TableName, "User_ID", "int", false, "NOTNULL");
            ClsFunctions.CreateTableField(TableName, "DateModified", "datetime", false, "NULL");
            // Uses SQL Server's image type, as SP does further down, and both allow NULL.
            ClsFunctions.CreateTableField(TableName, "i", "image", false, "NULL");
            ClsFunctions.CreateTableField(TableName, "UDISE", "nvarchar(50)", false, "NULL");
            ClsFunctions.CreateTableField(TableName, "Lang", "int", false, "NULL");
            ClsFunctions.CreateTableField(TableName, "Validity", "nvarchar(50)", false, "NULL");
            ClsFunctions.CreateTableField(TableName, "CLIENTID", "nvarchar(10)", false, "NULL");
            // These five columns use bit, SQL Server's 0/1 type, and allow NULL, so each can hold
            // 1, 0 or no value.
            ClsFunctions.CreateTableField(TableName, "mnuAccountsMenu", "bit", false, "NULL");
            ClsFunctions.CreateTableField(TableName, "mnuLibrary", "bit", false, "NULL");
            ClsFunctions.CreateTableField(TableName, "mnuTC", "bit", false, "NULL");
            ClsFunctions.CreateTableField(TableName, "mnuSQLExecute", "bit", false, "NULL");
            ClsFunctions.CreateTableField(TableName, "mnuCollegeInformation", "bit", false, "NULL");
            ClsFunctions.CreateTableField(TableName, "ServerID", "nvarchar(100)", false, "NULL");
            ClsFunctions.CreateTableField(TableName, "ServerDetails", "nvarchar(500)", false, "NULL");
            ClsFunctions.CreateTableField(TableName, "RefererName", "nvarchar(50)", false, "NULL");
            ClsFunctions.CreateTableField(TableName, "RefererMobile", "nvarchar(21)", false, "NULL");
            ClsFunctions.CreateTableField(TableName, "RefererEmail", "nvarchar(50)", false, "NULL");
            ClsFunctions.CreateTableField(TableName, "UniversityCode", "nvarchar(50)", false, "NULL");
            ClsFunctions.CreateTableField(TableName, "emailid", "nvarchar(50)", false, "NULL");
            ClsFunctions.CreateTableField(TableName, "mobilenumber", "nvarchar(50)", false, "NULL");
            ClsFunctions.CreateTableField(TableName, "SP", "image", false, "NULL");
            ClsFunctions.CreateTableField(TableName, "IndexNumber", "nvarchar(50)", false, "NULL");
        }
    }
}
