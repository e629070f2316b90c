/*
 * Builds the fees head master table under the name the caller passes in. CreateTable calls
 * ClsFunctions.CreateTableString with that name and then CreateTableFields, which makes one
 * ClsFunctions.CreateTableField call per column, passing its name, SQL Server type text, a flag
 * and a nullability word.
 */
namespace CMS.DBCreate.Classes
{
	static class tbl_Fees_Head_Master
	{
        /// <summary>
        /// This function creates the Fees_Head_Master table.
        /// </summary>
        /// <param name="TableName">Name of the Table</param>
        public static void CreateTable(string TableName)
        {
            ClsFunctions.CreateTableString(TableName);
            CreateTableFields(TableName);
        }

        /// <summary>
        /// This function creates the Fees_Head_Master Table Fields.
        /// </summary>
        /// <param name="TableName">Name of the Table</param>
        public static void CreateTableFields(string TableName)
        {
            // No column in this table is passed true as the fourth argument, FeesHeadMasterID
            // included. tbl_Fees_Head_Master_Data does pass true for its FeesHeadMasterID.
            ClsFunctions.CreateTableField(TableName, "FeesHeadMasterID", "INT", false, "NOTNULL");
            ClsFunctions.CreateTableField(TableName, "srno", "int", false, "NOTNULL");
            ClsFunctions.CreateTableField(TableName, "CourseID", "int", false, "NOTNULL");
            ClsFunctions.CreateTableField(TableName, "FeesTypeID", "int", false, "NOTNULL");
            ClsFunctions.CreateTableField(TableName, "FeesHeadTypeID", "int", false, "NOTNULL");
            ClsFunctions.CreateTableField(TableName, "FeesHeadAmount", "decimal(18,2)", false, "NOTNULL");
            // User_ID and DateModified allow NULL, but TranTypeID after them is NOTNULL again, so
            // the NOTNULL columns are not all at the top of the list.
            ClsFunctions.CreateTableField(TableName, "User_ID", "int", false, "NULL");
            ClsFunctions.CreateTableField(TableName, "DateModified", "datetime", false, "NULL");
            ClsFunctions.CreateTableField(TableName, "TranTypeID", "int", false, "NOTNULL");
            ClsFunctions.CreateTableField(TableName, "ExamClassId", "int", false, "NULL");
            ClsFunctions.CreateTableField(TableName, "AcademicYear", "nvarchar(9)", false, "NULL");
        }
    }
}
