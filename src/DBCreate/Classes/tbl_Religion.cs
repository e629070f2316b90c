/*
 * Defines a two-column religion lookup table. CreateTable starts it through
 * ClsFunctions.CreateTableString, then adds ID, passed true, and the name.
 */
using System.Windows.Forms;
using System.Security.Cryptography;

namespace CMS.DBCreate.Classes
{
    static class tbl_Religion
    {
        public static void CreateTable(string TableName)
        {
            ClsFunctions.CreateTableString(TableName);
            CreateTableFields(TableName);
        }

        public static void CreateTableFields(string TableName)
        {
            ClsFunctions.CreateTableField(TableName, "ID", "int", true, "NOTNULL");
            // The name is required and limited to 20 characters.
            ClsFunctions.CreateTableField(TableName, "Religion", "nvarchar(20)", false, "NOTNULL");
        }
    }
}
