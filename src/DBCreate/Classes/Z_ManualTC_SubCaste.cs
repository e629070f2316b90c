/*
 * Builds a table under the given name by calling CreateTableString and then adding five columns in
 * order. Unlike the other table classes here, this class is not declared static, although both of
 * its methods are.
 */
using System;

namespace CMS.DBCreate.Classes
{
    class Z_ManualTC_SubCaste
    {
        public static void CreateTable(String TableName)
        {
            ClsFunctions.CreateTableString(TableName);
            CreateTableFields(TableName);
        }
        public static void CreateTableFields(String TableName)
        {
            // SubCasteid alone gets the true flag and NOTNULL. The other four columns are passed
            // false and NULL.
            ClsFunctions.CreateTableField(TableName, "SubCasteid", "int", true, "NOTNULL");
            ClsFunctions.CreateTableField(TableName, "SubCasteCode", "nvarchar(50)", false, "NULL");
            ClsFunctions.CreateTableField(TableName, "Description", "nvarchar(50)", false, "NULL");
            ClsFunctions.CreateTableField(TableName, "User_ID", "int", false, "NULL");
            ClsFunctions.CreateTableField(TableName, "DateModified", "datetime", false, "NULL");
        }
    }
}
