/*
 * Builds a four-column exam details table with admission and student ids. CreateTable calls
 * CreateTableString first and then adds the columns.
 */
namespace CMS.DBCreate.Classes
{
    internal static class tbl_University_Exam_Details
    {
        /// <summary>
        /// University_Exam_Details
        /// </summary>
        public static void CreateTable(string TableName)
        {
            ClsFunctions.CreateTableString(TableName);
            CreateTableFields(TableName);
        }

        public static void CreateTableFields(string TableName)
        {
            // ID is passed false and NULL here, so no column in this table is flagged or NOTNULL.
            // FeesPaidToUniversity is an int.
            ClsFunctions.CreateTableField(TableName, "ID", "int", false, "NULL");
            ClsFunctions.CreateTableField(TableName, "AdmissionId", "int", false, "NULL");
            ClsFunctions.CreateTableField(TableName, "StudentId", "int", false, "NULL");
            ClsFunctions.CreateTableField(TableName, "FeesPaidToUniversity", "int", false, "NULL");

        }
    }
}
