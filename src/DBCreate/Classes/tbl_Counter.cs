namespace CMS.DBCreate.Classes
{
	static class tbl_Counter
	{
        /// <summary>
        /// This function creates the Counter table.
        /// </summary>
        /// <param name="TableName">Name of the Table</param>
        public static void CreateTable(string TableName)
        {
            // Runs before the column calls so that CreateTableField targets a table already named
            // here.
            ClsFunctions.CreateTableString(TableName);
            CreateTableFields(TableName);
        }

        /// <summary>
        /// This function creates the Counter Table Fields.
        /// </summary>
        /// <param name="TableName">Name of the Table</param>
        public static void CreateTableFields(string TableName)
        {
            // The fourth argument is true only for CounterID in this table.
            ClsFunctions.CreateTableField(TableName, "CounterID", "INT", true, "NOTNULL");
            ClsFunctions.CreateTableField(TableName, "CounterName", "nvarchar(50)", false, "NULL");
            // SystemName allows NULL, so a counter row can be stored without a machine name.
            ClsFunctions.CreateTableField(TableName, "SystemName", "nvarchar(50)", false, "NULL");
        }
    }
}
