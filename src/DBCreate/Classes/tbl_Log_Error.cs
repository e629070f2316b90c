/*
 * Defines the columns of a table for logged errors. CreateTable has ClsFunctions start the table
 * named by TableName through CreateTableString, then CreateTableFields adds seven columns, one
 * call each, in the order listed.
 */
using System;
using CMS.DBCreate.Classes;
using System.Windows.Forms;
using System.Security.Cryptography;

namespace CMS.DBCreate.Classes
{
    static class tbl_Log_Error
    {
        public static void CreateTable(string TableName)
        {
            ClsFunctions.CreateTableString(TableName);
            CreateTableFields(TableName);
        }

        public static void CreateTableFields(string TableName)
        {
            // ID is the only column here passed true and "NOTNULL".
            ClsFunctions.CreateTableField(TableName, "ID", "INT", true, "NOTNULL");
            ClsFunctions.CreateTableField(TableName, "Page", "nvarchar(50)", false, "NULL");
            // VARCHAR(MAX) holds non-Unicode text of up to 2 GB per value, so long messages,
            // exception text and query strings fit without a length cap.
            ClsFunctions.CreateTableField(TableName, "ErrorMessage", "VARCHAR(MAX)", false, "NULL");
            ClsFunctions.CreateTableField(TableName, "Exception", "VARCHAR(MAX)", false, "NULL");
            ClsFunctions.CreateTableField(TableName, "QueryString", "VARCHAR(MAX)", false, "NULL");
            ClsFunctions.CreateTableField(TableName, "CreatedBy", "INT", false, "NULL");
            ClsFunctions.CreateTableField(TableName, "CreatedOn", "DATETIME", false, "NULL");
        }
    }
}
