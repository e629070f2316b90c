namespace CMS.DBCreate.Classes
{
	static class tbl_Fees_Type
	{
        /// <summary>
        /// This function creates the Fees_Type table.
        /// </summary>
        /// <param name="TableName">Name of the Table</param>
        public static void CreateTable(string TableName)
        {
            // Runs before the column calls, which add to the table named here.
            ClsFunctions.CreateTableString(TableName);
            CreateTableFields(TableName);
        }

        /// <summary>
        /// This function creates the Fees_Type Table Fields.
        /// </summary>
        /// <param name="TableName">Name of the Table</param>
        public static void CreateTableFields(string TableName)
        {
            // Only feestypeid passes true for the fourth argument here.
            ClsFunctions.CreateTableField(TableName, "feestypeid", "INT", true, "NOTNULL");
            ClsFunctions.CreateTableField(TableName, "feestype", "nvarchar(50)", false, "NOTNULL");
            // description is NOTNULL, so an empty string, not NULL, must be supplied when there is
            // none.
            ClsFunctions.CreateTableField(TableName, "description", "nvarchar(50)", false, "NOTNULL");
            ClsFunctions.CreateTableField(TableName, "User_ID", "int", false, "NULL");
            ClsFunctions.CreateTableField(TableName, "DateModified", "datetime", false, "NULL");
        }
    }
}
