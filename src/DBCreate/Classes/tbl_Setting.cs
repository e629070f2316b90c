/*
 * Defines a table of named settings. CreateTable starts it through ClsFunctions.CreateTableString,
 * then adds ID, passed true, and four nullable text columns.
 */
using System.Windows.Forms;

namespace CMS.DBCreate.Classes
{
    static class tbl_Setting
    {
        public static void CreateTable(string TableName)
        {
            ClsFunctions.CreateTableString(TableName);
            CreateTableFields(TableName);
        }

        public static void CreateTableFields(string TableName)
        {
            ClsFunctions.CreateTableField(TableName, "ID", "int", true, "NOTNULL");
            ClsFunctions.CreateTableField(TableName, "setting", "nvarchar(50)", false, "NULL");
            // settingvalue is text of up to 100 characters whatever settingType says, so any
            // conversion happens outside this table.
            ClsFunctions.CreateTableField(TableName, "settingvalue", "nvarchar(100)", false, "NULL");
            ClsFunctions.CreateTableField(TableName, "settingType", "nvarchar(50)", false, "NULL");
            ClsFunctions.CreateTableField(TableName, "SettingDescription", "nvarchar(100)", false, "NULL");
        }
    }
}
