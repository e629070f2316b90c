/*
 * Builds the course table. CreateTable passes the name to CreateTableString and then adds five
 * columns through CreateTableFields, which can also be called on its own.
 */
namespace CMS.DBCreate.Classes
{
    internal static class Z_ManualTC_Course
    {
        public static void CreateTable(string TableName)
        {
            ClsFunctions.CreateTableString(TableName);
            CreateTableFields(TableName);
        }

        public static void CreateTableFields(string TableName)
        {
            // CourseID is the only column that is flagged true and marked NOTNULL. SectionID comes
            // last, after the user and modified-date columns.
            ClsFunctions.CreateTableField(TableName, "CourseID", "int", true, "NOTNULL");
            ClsFunctions.CreateTableField(TableName, "CourseName", "nvarchar(50)", false, "NULL");
            ClsFunctions.CreateTableField(TableName, "UserID", "int", false, "NULL");
            ClsFunctions.CreateTableField(TableName, "DateModified", "datetime", false, "NULL");
            ClsFunctions.CreateTableField(TableName, "SectionID", "int", false, "NULL");
        }
    }
}
