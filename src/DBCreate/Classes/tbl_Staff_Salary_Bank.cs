/*
 * Defines a table of banks for salary payment. CreateTable starts it through
 * ClsFunctions.CreateTableString, then adds StaffSalaryBankId, passed true, a name, an address,
 * and the same audit columns that tbl_Staff_Salary uses.
 */
using System.Windows.Forms;
using System.Security.Cryptography;

namespace CMS.DBCreate.Classes
{
    static class tbl_Staff_Salary_Bank
    {
        public static void CreateTable(string TableName)
        {
            ClsFunctions.CreateTableString(TableName);
            CreateTableFields(TableName);
        }

        public static void CreateTableFields(string TableName)
        {
            ClsFunctions.CreateTableField(TableName, "StaffSalaryBankId", "int", true, "NOTNULL");
            // Name and address each allow up to 100 characters and may be left NULL.
            ClsFunctions.CreateTableField(TableName, "StaffSalaryBankName", "nvarchar(100)", false, "NULL");
            ClsFunctions.CreateTableField(TableName, "StaffSalaryBankAddress", "nvarchar(100)", false, "NULL");
            // CreatedBy and LastModifiedBy are tinyint, covering ids 0 to 255, as in
            // tbl_Staff_Salary.
            ClsFunctions.CreateTableField(TableName, "CreatedBy", "tinyint", false, "NULL");
            ClsFunctions.CreateTableField(TableName, "CreatedOn", "datetime", false, "NULL");
            ClsFunctions.CreateTableField(TableName, "LastModifiedBy", "tinyint", false, "NULL");
            ClsFunctions.CreateTableField(TableName, "LastModifiedOn", "datetime", false, "NULL");
            // These three columns repeat the declarations in tbl_Staff and tbl_Staff_Salary.
            ClsFunctions.CreateTableField(TableName, "SystemName", "nvarchar(100)", false, "NULL");
            ClsFunctions.CreateTableField(TableName, "SystemMacAddress", "nvarchar(100)", false, "NULL");
            ClsFunctions.CreateTableField(TableName, "ChangeNotes", "nvarchar(100)", false, "NULL");
        }
    }
}
