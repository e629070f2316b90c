/*
 * Defines a student status lookup table. CreateTable starts it through
 * ClsFunctions.CreateTableString, then adds statusid, passed true and "NOTNULL", a name of up to
 * 20 characters, and two nullable audit columns.
 */
using System.Windows.Forms;
using System.Security.Cryptography;

namespace CMS.DBCreate.Classes
{
    static class tbl_StudentStatus
    {
        public static void CreateTable(string TableName)
        {
            ClsFunctions.CreateTableString(TableName);
            CreateTableFields(TableName);
        }

        public static void CreateTableFields(string TableName)
        {
            // statusid has the same int type as the StatusID column in tbl_Student.
            ClsFunctions.CreateTableField(TableName, "statusid", "int", true, "NOTNULL");
            ClsFunctions.CreateTableField(TableName, "status", "nvarchar(20)", false, "NULL");
            ClsFunctions.CreateTableField(TableName, "User_ID", "int", false, "NULL");
            ClsFunctions.CreateTableField(TableName, "DateModified", "datetime", false, "NULL");
        }
    }
}
