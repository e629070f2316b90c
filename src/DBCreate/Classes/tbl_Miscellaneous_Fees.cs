/*
 * Defines a table of named miscellaneous fees. CreateTable starts the table through
 * ClsFunctions.CreateTableString, then CreateTableFields adds four columns.
 */
using System.Windows.Forms;
using System.Security.Cryptography;

namespace CMS.DBCreate.Classes
{
    static class tbl_Miscellaneous_Fees
    {
        public static void CreateTable(string TableName)
        {
            ClsFunctions.CreateTableString(TableName);
            CreateTableFields(TableName);
        }

        public static void CreateTableFields(string TableName)
        {
            ClsFunctions.CreateTableField(TableName, "MFID", "int", true, "NOTNULL");
            // All four columns are passed "NOTNULL", so every row needs a name, a user id and a
            // modification time.
            ClsFunctions.CreateTableField(TableName, "MFName", "nvarchar(50)", false, "NOTNULL");
            ClsFunctions.CreateTableField(TableName, "User_ID", "int", false, "NOTNULL");
            ClsFunctions.CreateTableField(TableName, "DateModified", "datetime", false, "NOTNULL");
        }
    }
}
