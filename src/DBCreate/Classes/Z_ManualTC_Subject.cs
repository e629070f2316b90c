/*
 * Builds a subject table under the given name: CreateTableString is called first, then five
 * columns are added in order.
 */
using System;

namespace CMS.DBCreate.Classes
{
    static class Z_ManualTC_Subject
    {
        public static void CreateTable(String TableName)
        {
            ClsFunctions.CreateTableString(TableName);
            CreateTableFields(TableName);
        }
        public static void CreateTableFields(String TableName)
        {
            // Every column here is passed the NOTNULL string, unlike the NULL used for most
            // columns in the other tables. Only SubjectID gets the true flag.
            ClsFunctions.CreateTableField(TableName, "SubjectID", "int", true, "NOTNULL");
            ClsFunctions.CreateTableField(TableName, "CourseID", "int", false, "NOTNULL");
            ClsFunctions.CreateTableField(TableName, "SubjectName", "nvarchar(50)", false, "NOTNULL");
            ClsFunctions.CreateTableField(TableName, "User_ID", "int", false, "NOTNULL");
            ClsFunctions.CreateTableField(TableName, "DateModified", "datetime", false, "NOTNULL");
        }
    }
}
