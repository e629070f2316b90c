/*
 * Defines a two-column table of previous colleges. CreateTable starts it through
 * ClsFunctions.CreateTableString, then adds the id and the name.
 */
using System.Windows.Forms;
using System.Security.Cryptography;

namespace CMS.DBCreate.Classes
{
    static class tbl_PreviousCollege
    {
        public static void CreateTable(string TableName)
        {
            ClsFunctions.CreateTableString(TableName);
            CreateTableFields(TableName);
        }

        public static void CreateTableFields(string TableName)
        {
            ClsFunctions.CreateTableField(TableName, "PreviousCollegeId", "INT", true, "NOTNULL");
            // The nvarchar(150) length matches tbl_Student's PreviousCollege column.
            ClsFunctions.CreateTableField(TableName, "PreviousCollege", "nvarchar(150)", false, "NULL");
        }
    }
}
