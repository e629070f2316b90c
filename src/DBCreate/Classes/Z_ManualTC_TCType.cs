/*
 * Creates a two-column table under the given name. CreateTableString runs first, then TCTypeID is
 * added with the true flag and NOTNULL, and TCType as a 50-character string with NULL.
 */
using System;

namespace CMS.DBCreate.Classes
{
    static class Z_ManualTC_TCType
    {
        public static void CreateTable(String TableName)
        {
            ClsFunctions.CreateTableString(TableName);
            CreateTableFields(TableName);
        }
        public static void CreateTableFields(String TableName)
        {
            ClsFunctions.CreateTableField(TableName, "TCTypeID", "int", true, "NOTNULL");
            ClsFunctions.CreateTableField(TableName, "TCType", "nvarchar(50)", false, "NULL");
        }
    }
}
