/*
 * Builds the subject table, with ten columns tied to a course. CreateTable calls CreateTableString
 * for the name and then CreateTableFields, which sends each column spec to ClsFunctions in order.
 */
namespace CMS.DBCreate.Classes
{
    internal static class tbl_Subject
    {
        /// <summary>
        /// tbl_Subject
        /// </summary>
        public static void CreateTable(string TableName)
        {
            ClsFunctions.CreateTableString(TableName);
            CreateTableFields(TableName);
        }

        public static void CreateTableFields(string TableName)
        {
            // ID is the one column flagged true.
            ClsFunctions.CreateTableField(TableName, "ID", "int", true, "NOTNULL");
            // CourseID is not flagged but is still passed NOTNULL, so it is one of the two NOTNULL
            // columns here.
            ClsFunctions.CreateTableField(TableName, "CourseID", "int", false, "NOTNULL");
            ClsFunctions.CreateTableField(TableName, "SubjectCode", "nvarchar(50)", false, "NULL");
            ClsFunctions.CreateTableField(TableName, "SubjectName", "nvarchar(50)", false, "NULL");
            // Medium takes at most three characters. TPB and Compulsary below take one character
            // each.
            ClsFunctions.CreateTableField(TableName, "Medium", "nvarchar(3)", false, "NULL");
            ClsFunctions.CreateTableField(TableName, "TPB", "nvarchar(1)", false, "NULL");
            ClsFunctions.CreateTableField(TableName, "Compulsary", "nvarchar(1)", false, "NULL");
            // Semister is a smallint rather than an int.
            ClsFunctions.CreateTableField(TableName, "Semister", "smallint", false, "NULL");
            ClsFunctions.CreateTableField(TableName, "User_ID", "int", false, "NULL");
            ClsFunctions.CreateTableField(TableName, "DateModified", "datetime", false, "NULL");
        }
    }
}
