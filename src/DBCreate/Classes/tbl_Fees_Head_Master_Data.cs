namespace CMS.DBCreate.Classes
{
	static class tbl_Fees_Head_Master_Data
	{
        /// <summary>
        /// This function creates the Fees_Head_Master_Data table.
        /// </summary>
        /// <param name="TableName">Name of the Table</param>
        public static void CreateTable(string TableName)
        {
            // Runs before the column calls, which add to the table named here.
            ClsFunctions.CreateTableString(TableName);
            CreateTableFields(TableName);
        }

        /// <summary>
        /// This function creates the Fees_Head_Master_Data Table Fields.
        /// </summary>
        /// <param name="TableName">Name of the Table</param>
        public static void CreateTableFields(string TableName)
        {
            // This table passes true for FeesHeadMasterID, while Fees_Head_Master passes false for
            // the same column.
            ClsFunctions.CreateTableField(TableName, "FeesHeadMasterID", "INT", true, "NOTNULL");
            ClsFunctions.CreateTableField(TableName, "CourseID", "int", false, "NOTNULL");
            ClsFunctions.CreateTableField(TableName, "FeesTypeID", "int", false, "NOTNULL");
            // CourseID, FeesTypeID and TranTypeID are NOTNULL; ExamClassId and AcademicYear may be
            // NULL.
            ClsFunctions.CreateTableField(TableName, "TranTypeID", "int", false, "NOTNULL");
            ClsFunctions.CreateTableField(TableName, "ExamClassId", "int", false, "NULL");
            ClsFunctions.CreateTableField(TableName, "AcademicYear", "nvarchar(9)", false, "NULL");
        }
    }
}
