/*
 * Defines a table made only of five nullable bit flags. CreateTable starts it through
 * ClsFunctions.CreateTableString and then adds the columns. No call in this file passes true, so
 * the table has no column created the way User_Id is in tbl_Login_Credential.
 */
using System.Windows.Forms;
using System.Security.Cryptography;

namespace CMS.DBCreate.Classes
{
    static class tbl_Master_Credential
    {
        public static void CreateTable(string TableName)
        {
            ClsFunctions.CreateTableString(TableName);
            CreateTableFields(TableName);
        }

        public static void CreateTableFields(string TableName)
        {
            ClsFunctions.CreateTableField(TableName, "mnuAccountsMenu", "bit", false, "NULL");
            ClsFunctions.CreateTableField(TableName, "mnuLibrary", "bit", false, "NULL");
            ClsFunctions.CreateTableField(TableName, "mnuTC", "bit", false, "NULL");
            ClsFunctions.CreateTableField(TableName, "mnuCollegeInformation", "bit", false, "NULL");
            // mnuSQLExecute is the only flag here that tbl_Login_Credential does not also create.
            ClsFunctions.CreateTableField(TableName, "mnuSQLExecute", "bit", false, "NULL");
        }
    }
}
