/*
 * Defines a two-column staff type lookup table. CreateTable starts it through
 * ClsFunctions.CreateTableString, then adds StaffTypeID, passed true, and a nullable name.
 */
using System.Windows.Forms;
using System.Security.Cryptography;

namespace CMS.DBCreate.Classes
{
    static class tbl_StaffType
    {
        public static void CreateTable(string TableName)
        {
            ClsFunctions.CreateTableString(TableName);
            CreateTableFields(TableName);
        }

        public static void CreateTableFields(string TableName)
        {
            ClsFunctions.CreateTableField(TableName, "StaffTypeID", "int", true, "NOTNULL");
            // StaffType allows up to 50 characters.
            ClsFunctions.CreateTableField(TableName, "StaffType", "nvarchar(50)", false, "NULL");
        }
    }
}
