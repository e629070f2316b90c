/*
 * Creates a two-column table under the given name by calling CreateTableString and then adding ID
 * and TCTypeID, both int with the false flag and the NULL string.
 */
using System;

namespace CMS.DBCreate.Classes
{
    static class Z_ManualTC_StudentData_Master
    {
        public static void CreateTable(String TableName)
        {
            ClsFunctions.CreateTableString(TableName);
            CreateTableFields(TableName);
        }
        public static void CreateTableFields(String TableName)
        {
            ClsFunctions.CreateTableField(TableName, "ID", "int", false, "NULL");
            ClsFunctions.CreateTableField(TableName, "TCTypeID", "int", false, "NULL");
        }
    }
}
