/*
 * Builds the exam master table with seven columns for class, semester, academic year, student
 * count and a grand total. CreateTable calls CreateTableString and then CreateTableFields.
 */
namespace CMS.DBCreate.Classes
{
    internal static class tbl_University_Exam_Master
    {
        /// <summary>
        /// University_Exam_Master
        /// </summary>
        public static void CreateTable(string TableName)
        {
            ClsFunctions.CreateTableString(TableName);
            CreateTableFields(TableName);
        }

        public static void CreateTableFields(string TableName)
        {
            // ID is the only flagged, NOTNULL column.
            ClsFunctions.CreateTableField(TableName, "ID", "int", true, "NOTNULL");
            // This column has the same name as the class and is created with the date type.
            ClsFunctions.CreateTableField(TableName, "tbl_University_Exam_Master", "date", false, "NULL");
            ClsFunctions.CreateTableField(TableName, "CLASSID", "int", false, "NULL");
            ClsFunctions.CreateTableField(TableName, "SEMISTERid", "int", false, "NULL");
            // ACADEMICYEAR allows nine characters. TOTALSTUDENTS and GRANDTOTAL are int columns.
            ClsFunctions.CreateTableField(TableName, "ACADEMICYEAR", "nvarchar(9)", false, "NULL");
            ClsFunctions.CreateTableField(TableName, "TOTALSTUDENTS", "int", false, "NULL");
            ClsFunctions.CreateTableField(TableName, "GRANDTOTAL", "int", false, "NULL");

        }
    }
}
