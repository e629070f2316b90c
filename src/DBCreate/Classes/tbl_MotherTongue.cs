/*
 * Defines a two-column lookup table. CreateTable starts it through ClsFunctions.CreateTableString,
 * then adds MotherTongueID, passed true, and a required name column.
 */
using System.Windows.Forms;
using System.Security.Cryptography;

namespace CMS.DBCreate.Classes
{
    static class tbl_MotherTongue
    {
        public static void CreateTable(string TableName)
        {
            ClsFunctions.CreateTableString(TableName);
            CreateTableFields(TableName);
        }

        public static void CreateTableFields(string TableName)
        {
            ClsFunctions.CreateTableField(TableName, "MotherTongueID", "INT", true, "NOTNULL");
            // Names are limited to 20 characters and are passed "NOTNULL".
            ClsFunctions.CreateTableField(TableName, "MotherTongue", "nvarchar(20)", false, "NOTNULL");
        }
    }
}
