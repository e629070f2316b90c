/*
 * Defines a table of staff salary transactions. CreateTable starts it through
 * ClsFunctions.CreateTableString, then CreateTableFields adds forty columns in order. These are
 * required transaction keys, then nullable day counts and amounts, audit fields, and a breakdown
 * of pay components and deductions. Every money and day column uses decimal(18, 2).
 */
using System.Windows.Forms;
using System.Security.Cryptography;

namespace CMS.DBCreate.Classes
{
    static class tbl_Staff_Salary
    {
        public static void CreateTable(string TableName)
        {
            ClsFunctions.CreateTableString(TableName);
            CreateTableFields(TableName);
        }

        public static void CreateTableFields(string TableName)
        {
            // ID is the only column passed true.
            ClsFunctions.CreateTableField(TableName, "ID", "int", true, "NOTNULL");
            // TranDate through StaffID are the only columns besides ID passed "NOTNULL", so every
            // row must supply a date, type, number, month and staff id.
            ClsFunctions.CreateTableField(TableName, "TranDate", "date", false, "NOTNULL");
            // tinyint stores whole numbers from 0 to 255, which limits how many transaction type
            // ids fit.
            ClsFunctions.CreateTableField(TableName, "TranTypeId", "tinyint", false, "NOTNULL");
            ClsFunctions.CreateTableField(TableName, "TranTypeNo", "int", false, "NOTNULL");
            // SalaryMonth is a full date column, so a month is stored as some specific day within
            // it.
            ClsFunctions.CreateTableField(TableName, "SalaryMonth", "date", false, "NOTNULL");
            ClsFunctions.CreateTableField(TableName, "StaffID", "int", false, "NOTNULL");
            ClsFunctions.CreateTableField(TableName, "MaximumSalary", "decimal(18, 2)", false, "NULL");
            // The day counts are decimal(18, 2), so half days such as 0.50 can be stored.
            ClsFunctions.CreateTableField(TableName, "TotalDays", "decimal(18, 2)", false, "NULL");
            ClsFunctions.CreateTableField(TableName, "PresentDays", "decimal(18, 2)", false, "NULL");
            ClsFunctions.CreateTableField(TableName, "AbsentDays", "decimal(18, 2)", false, "NULL");
            ClsFunctions.CreateTableField(TableName, "Deduction", "decimal(18, 2)", false, "NULL");
            ClsFunctions.CreateTableField(TableName, "AdvanceDeduction", "decimal(18, 2)", false, "NULL");
            ClsFunctions.CreateTableField(TableName, "SalaryInHand", "decimal(18, 2)", false, "NULL");
            // DebitAmount and CreditAmount are separate nullable columns, so a row can hold either
            // one, both or neither.
            ClsFunctions.CreateTableField(TableName, "DebitAmount", "decimal(18, 2)", false, "NULL");
            ClsFunctions.CreateTableField(TableName, "CreditAmount", "decimal(18, 2)", false, "NULL");
            ClsFunctions.CreateTableField(TableName, "Remarks", "nvarchar(500)", false, "NULL");
            ClsFunctions.CreateTableField(TableName, "TransactionStatus", "tinyint", false, "NULL");
            // CreatedBy and LastModifiedBy are tinyint here, holding 0 to 255, while tbl_Staff
            // declares the same-named columns as int.
            ClsFunctions.CreateTableField(TableName, "CreatedBy", "tinyint", false, "NULL");
            ClsFunctions.CreateTableField(TableName, "CreatedOn", "datetime", false, "NULL");
            ClsFunctions.CreateTableField(TableName, "LastModifiedBy", "tinyint", false, "NULL");
            ClsFunctions.CreateTableField(TableName, "LastModifiedOn", "datetime", false, "NULL");
            ClsFunctions.CreateTableField(TableName, "SystemName", "nvarchar(100)", false, "NULL");
            ClsFunctions.CreateTableField(TableName, "SystemMacAddress", "nvarchar(100)", false, "NULL");
            ClsFunctions.CreateTableField(TableName, "ChangeNotes", "nvarchar(100)", false, "NULL");
            // TranIni holds up to ten characters.
            ClsFunctions.CreateTableField(TableName, "TranIni", "nvarchar(10)", false, "NULL");
            // BASIC_FIXED_PAY through NETTOTAL are all nullable decimal(18, 2). Each amount is
            // stored as given, and none is computed by the table.
            ClsFunctions.CreateTableField(TableName, "BASIC_FIXED_PAY", "decimal(18, 2)", false, "NULL");
            ClsFunctions.CreateTableField(TableName, "AGP", "decimal(18, 2)", false, "NULL");
            ClsFunctions.CreateTableField(TableName, "BA_TOTAL", "decimal(18, 2)", false, "NULL");
            ClsFunctions.CreateTableField(TableName, "DA", "decimal(18, 2)", false, "NULL");
            ClsFunctions.CreateTableField(TableName, "HRA", "decimal(18, 2)", false, "NULL");
            ClsFunctions.CreateTableField(TableName, "LCA", "decimal(18, 2)", false, "NULL");
            ClsFunctions.CreateTableField(TableName, "OTHER", "decimal(18, 2)", false, "NULL");
            ClsFunctions.CreateTableField(TableName, "DHLO_TOTAL", "decimal(18, 2)", false, "NULL");
            // The columns prefixed D_ are deduction amounts, ending in D_TOTAL_DEDUCTION.
            ClsFunctions.CreateTableField(TableName, "D_INCOMETAX", "decimal(18, 2)", false, "NULL");
            ClsFunctions.CreateTableField(TableName, "D_PT", "decimal(18, 2)", false, "NULL");
            ClsFunctions.CreateTableField(TableName, "D_PPF", "decimal(18, 2)", false, "NULL");
            ClsFunctions.CreateTableField(TableName, "D_OTHER", "decimal(18, 2)", false, "NULL");
            ClsFunctions.CreateTableField(TableName, "D_ADVANCESALARY", "decimal(18, 2)", false, "NULL");
            ClsFunctions.CreateTableField(TableName, "D_TOTAL_DEDUCTION", "decimal(18, 2)", false, "NULL");
            ClsFunctions.CreateTableField(TableName, "NETTOTAL", "decimal(18, 2)", false, "NULL");
        }
    }
}
