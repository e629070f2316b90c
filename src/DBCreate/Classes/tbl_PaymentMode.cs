/*
 * Defines a table of payment modes. CreateTable starts it through ClsFunctions.CreateTableString,
 * then adds ID, passed true, a name and a group id.
 */
using System.Windows.Forms;
using System.Security.Cryptography;

namespace CMS.DBCreate.Classes
{
    static class tbl_PaymentMode
    {
        public static void CreateTable(string TableName)
        {
            ClsFunctions.CreateTableString(TableName);
            CreateTableFields(TableName);
        }

        public static void CreateTableFields(string TableName)
        {
            ClsFunctions.CreateTableField(TableName, "ID", "INT", true, "NOTNULL");
            ClsFunctions.CreateTableField(TableName, "PaymentMode", "nvarchar(50)", false, "NULL");
            // PaymentModeGroupID is a nullable int, so a mode can exist without a group.
            ClsFunctions.CreateTableField(TableName, "PaymentModeGroupID", "int", false, "NULL");
        }
    }
}
