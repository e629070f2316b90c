/*
 * Builds the login table under the name the caller passes in. CreateTable calls
 * ClsFunctions.CreateTableString with that name and then CreateTableFields, which makes one
 * ClsFunctions.CreateTableField call per column, passing its name, SQL Server type text, a flag
 * and a nullability word.
 */
namespace CMS.DBCreate.Classes
{
	static class tbl_Login
	{
        /// <summary>
        /// This function creates the Login table.
        /// </summary>
        /// <param name="TableName">Name of the Table</param>
        public static void CreateTable(string TableName)
        {
            ClsFunctions.CreateTableString(TableName);
            CreateTableFields(TableName);
        }

        /// <summary>
        /// This function creates the Login Table Fields.
        /// </summary>
        /// <param name="TableName">Name of the Table</param>
        public static void CreateTableFields(string TableName)
        {
            // id is the only column passed true as the fourth argument. id and the eight columns
            // after it, through User_ID, are NOTNULL; the last three allow NULL.
            ClsFunctions.CreateTableField(TableName, "id", "INT", true, "NOTNULL");
            ClsFunctions.CreateTableField(TableName, "fullname", "nvarchar(50)", false, "NOTNULL");
            ClsFunctions.CreateTableField(TableName, "userName", "nvarchar(50)", false, "NOTNULL");
            ClsFunctions.CreateTableField(TableName, "password", "nvarchar(50)", false, "NOTNULL");
            ClsFunctions.CreateTableField(TableName, "emailID", "nvarchar(150)", false, "NOTNULL");
            // mobileno is NOTNULL and capped at ten characters, so every row needs a value of at
            // most that length.
            ClsFunctions.CreateTableField(TableName, "mobileno", "nvarchar(10)", false, "NOTNULL");
            ClsFunctions.CreateTableField(TableName, "status", "int", false, "NOTNULL");
            // userType holds a single character.
            ClsFunctions.CreateTableField(TableName, "userType", "nvarchar(1)", false, "NOTNULL");
            ClsFunctions.CreateTableField(TableName, "User_ID", "int", false, "NOTNULL");
            ClsFunctions.CreateTableField(TableName, "DateModified", "datetime", false, "NULL");
            ClsFunctions.CreateTableField(TableName, "CntCode", "nvarchar(10)", false, "NULL");
            // Active is a nullable bit, so it can hold 1, 0 or no value.
            ClsFunctions.CreateTableField(TableName, "Active", "bit", false, "NULL");
        }
    }
}
