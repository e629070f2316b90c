/*
 * Defines the staff table. CreateTable starts it through ClsFunctions.CreateTableString, then
 * CreateTableFields adds nineteen columns in order. StaffID is the only column passed true and
 * "NOTNULL". The remaining columns are contact, bank, status, audit and pay fields, all nullable.
 */
using System.Windows.Forms;
using System.Security.Cryptography;

namespace CMS.DBCreate.Classes
{
    static class tbl_Staff
    {
        public static void CreateTable(string TableName)
        {
            ClsFunctions.CreateTableString(TableName);
            CreateTableFields(TableName);
        }

        public static void CreateTableFields(string TableName)
        {
            ClsFunctions.CreateTableField(TableName, "StaffID", "int", true, "NOTNULL");
            // StaffTypeID is an int column. tbl_StaffType creates a StaffTypeID column of the same
            // type.
            ClsFunctions.CreateTableField(TableName, "StaffTypeID", "int", false, "NULL");
            ClsFunctions.CreateTableField(TableName, "StaffName", "nvarchar(50)", false, "NULL");
            ClsFunctions.CreateTableField(TableName, "MobileNumber1", "nvarchar(50)", false, "NULL");
            ClsFunctions.CreateTableField(TableName, "MobileNumber2", "nvarchar(50)", false, "NULL");
            ClsFunctions.CreateTableField(TableName, "emailID", "nvarchar(50)", false, "NULL");
            // BankID is stored as an int, while IFSCCode and AccountNumber are kept as text up to
            // 50 characters.
            ClsFunctions.CreateTableField(TableName, "BankID", "int", false, "NULL");
            ClsFunctions.CreateTableField(TableName, "IFSCCode", "nvarchar(50)", false, "NULL");
            ClsFunctions.CreateTableField(TableName, "AccountNumber", "nvarchar(50)", false, "NULL");
            // IsActive is a nullable bit, so it can be 0, 1 or unset.
            ClsFunctions.CreateTableField(TableName, "IsActive", "bit", false, "NULL");
            ClsFunctions.CreateTableField(TableName, "SectionId", "int", false, "NULL");
            // CreatedBy and LastModifiedBy hold user ids, which are int like tbl_Login's id.
            ClsFunctions.CreateTableField(TableName, "CreatedBy", "int", false, "NULL");
            ClsFunctions.CreateTableField(TableName, "CreatedOn", "datetime", false, "NULL");
            ClsFunctions.CreateTableField(TableName, "LastModifiedBy", "int", false, "NULL");
            ClsFunctions.CreateTableField(TableName, "LastModifiedOn", "datetime", false, "NULL");
            // SystemName, SystemMacAddress and ChangeNotes each allow 100 characters.
            // tbl_Staff_Salary and tbl_Staff_Salary_Bank repeat the same three columns.
            ClsFunctions.CreateTableField(TableName, "SystemName", "nvarchar(100)", false, "NULL");
            ClsFunctions.CreateTableField(TableName, "SystemMacAddress", "nvarchar(100)", false, "NULL");
            ClsFunctions.CreateTableField(TableName, "ChangeNotes", "nvarchar(100)", false, "NULL");
            // decimal(18, 2) keeps two decimal places and up to sixteen digits before the point.
            // The same name and type appear in tbl_Staff_Salary.
            ClsFunctions.CreateTableField(TableName, "BASIC_FIXED_PAY", "decimal(18, 2)", false, "NULL");
        }
    }
}
