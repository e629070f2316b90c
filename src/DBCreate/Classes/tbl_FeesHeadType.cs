namespace CMS.DBCreate.Classes
{
	static class tbl_FeesHeadType
	{
        /// <summary>
        /// This function creates the FeesHeadType table.
        /// </summary>
        /// <param name="TableName">Name of the Table</param>
        public static void CreateTable(string TableName)
        {
            // Runs before the column calls, which add to the table named here.
            ClsFunctions.CreateTableString(TableName);
            CreateTableFields(TableName);
        }

        /// <summary>
        /// This function creates the FeesHeadType Table Fields.
        /// </summary>
        /// <param name="TableName">Name of the Table</param>
        public static void CreateTableFields(string TableName)
        {
            // Only FeesHeadTypeID passes true for the fourth argument here.
            ClsFunctions.CreateTableField(TableName, "FeesHeadTypeID", "INT", true, "NOTNULL");
            ClsFunctions.CreateTableField(TableName, "FeesHeadName", "nvarchar(50)", false, "NOTNULL");
            // FType is NOTNULL text, so every head type must carry a type string.
            ClsFunctions.CreateTableField(TableName, "FType", "nvarchar(50)", false, "NOTNULL");
            ClsFunctions.CreateTableField(TableName, "User_ID", "int", false, "NOTNULL");
            ClsFunctions.CreateTableField(TableName, "DateModified", "datetime", false, "NOTNULL");
            // TranTypeID is the only column here that allows NULL.
            ClsFunctions.CreateTableField(TableName, "TranTypeID", "int", false, "NULL");
        }
    }
}
