/*
 * Defines a table of a student's prior school records. CreateTable starts it through
 * ClsFunctions.CreateTableString, then adds studentID, passed true and "NOTNULL", followed by
 * board, school, year, percentage and audit columns.
 */
using System.Windows.Forms;
using System.Security.Cryptography;
using CMS.DBCreate.Classes;

namespace CMS.DBCreate.Classes
{
    static class tbl_StudentDocuments
    {
        public static void CreateTable(string TableName)
        {
            ClsFunctions.CreateTableString(TableName);
            CreateTableFields(TableName);
        }

        public static void CreateTableFields(string TableName)
        {
            ClsFunctions.CreateTableField(TableName, "studentID", "int", true, "NOTNULL");
            // documentnumber is a nullable int stored alongside studentID.
            ClsFunctions.CreateTableField(TableName, "documentnumber", "int", false, "NULL");
            ClsFunctions.CreateTableField(TableName, "boardname", "nvarchar(50)", false, "NULL");
            ClsFunctions.CreateTableField(TableName, "schoolname", "nvarchar(50)", false, "NULL");
            // yearofpassing holds at most four characters as text.
            ClsFunctions.CreateTableField(TableName, "yearofpassing", "nvarchar(4)", false, "NULL");
            // decimal(5,2) holds values up to 999.99, so a full 100 percent fits.
            ClsFunctions.CreateTableField(TableName, "percentage", "decimal(5,2)", false, "NULL");
            ClsFunctions.CreateTableField(TableName, "User_ID", "int", false, "NULL");
            ClsFunctions.CreateTableField(TableName, "DateModified", "datetime", false, "NULL");
        }
    }
}
