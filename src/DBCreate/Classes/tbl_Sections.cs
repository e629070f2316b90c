/*
 * Defines a table of sections. CreateTable starts it through ClsFunctions.CreateTableString, then
 * adds ID, passed true, followed by three nullable columns.
 */
using System.Windows.Forms;
using System.Security.Cryptography;

namespace CMS.DBCreate.Classes
{
    static class tbl_Sections
    {
        public static void CreateTable(string TableName)
        {
            ClsFunctions.CreateTableString(TableName);
            CreateTableFields(TableName);
        }

        public static void CreateTableFields(string TableName)
        {
            ClsFunctions.CreateTableField(TableName, "ID", "int", true, "NOTNULL");
            ClsFunctions.CreateTableField(TableName, "Sections", "nvarchar(50)", false, "NULL");
            // User_ID and DateModified are added as nullable columns, the same way tbl_Student and
            // tbl_StudentStatus declare them.
            ClsFunctions.CreateTableField(TableName, "User_ID", "int", false, "NULL");
            ClsFunctions.CreateTableField(TableName, "DateModified", "datetime", false, "NULL");
        }
    }
}
