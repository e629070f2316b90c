namespace CMS.DBCreate.Classes
{
	static class tbl_Degree
	{
        /// <summary>
        /// This function creates the Degree table.
        /// </summary>
        /// <param name="TableName">Name of the Table</param>
        public static void CreateTable(string TableName)
        {
            // Runs before the column calls, which add to the table named here.
            ClsFunctions.CreateTableString(TableName);
            CreateTableFields(TableName);
        }

        /// <summary>
        /// This function creates the Degree Table Fields.
        /// </summary>
        /// <param name="TableName">Name of the Table</param>
        public static void CreateTableFields(string TableName)
        {
            // Only DegreeID passes true for the fourth argument here.
            ClsFunctions.CreateTableField(TableName, "DegreeID", "INT", true, "NOTNULL");
            ClsFunctions.CreateTableField(TableName, "DegreeName", "nvarchar(50)", false, "NULL");
            // This table spells the column UserID, while most other tables use User_ID; queries
            // must use the name as written.
            ClsFunctions.CreateTableField(TableName, "UserID", "INT", false, "NULL");
            ClsFunctions.CreateTableField(TableName, "DateModified", "DATETIME", false, "NULL");
        }
    }
}
