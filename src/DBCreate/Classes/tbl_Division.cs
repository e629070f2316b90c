namespace CMS.DBCreate.Classes
{
	static class tbl_Division
	{
        /// <summary>
        /// This function creates the Division table.
        /// </summary>
        /// <param name="TableName">Name of the Table</param>
        public static void CreateTable(string TableName)
        {
            // Runs before the column calls, which add to the table named here.
            ClsFunctions.CreateTableString(TableName);
            CreateTableFields(TableName);
        }

        /// <summary>
        /// This function creates the Division Table Fields.
        /// </summary>
        /// <param name="TableName">Name of the Table</param>
        public static void CreateTableFields(string TableName)
        {
            // Only ID passes true for the fourth argument here.
            ClsFunctions.CreateTableField(TableName, "ID", "INT", true, "NOTNULL");
            // Every column except ID allows NULL, so a division row can hold only its ID.
            ClsFunctions.CreateTableField(TableName, "DivisionName", "nvarchar(50)", false, "NULL");
            ClsFunctions.CreateTableField(TableName, "User_ID", "int", false, "NULL");
            ClsFunctions.CreateTableField(TableName, "DateModified", "datetime", false, "NULL");
        }
    }
}
