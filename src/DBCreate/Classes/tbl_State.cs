/*
 * Defines a two-column state lookup table. CreateTable starts it through
 * ClsFunctions.CreateTableString, then adds StateID, passed true, and a nullable name.
 */
using System.Windows.Forms;
using System.Security.Cryptography;

namespace CMS.DBCreate.Classes
{
    static class tbl_State
    {
        public static void CreateTable(string TableName)
        {
            ClsFunctions.CreateTableString(TableName);
            CreateTableFields(TableName);
        }

        public static void CreateTableFields(string TableName)
        {
            ClsFunctions.CreateTableField(TableName, "StateID", "INT", true, "NOTNULL");
            // StateName is limited to 20 characters.
            ClsFunctions.CreateTableField(TableName, "StateName", "nvarchar(20)", false, "NULL");
        }
    }
}
