/*
 * Builds the transaction master table, the header row for a transaction. It holds type, number,
 * student, admission, course, section and class ids, debit and credit totals, payment details,
 * academic year and audit columns. CreateTable calls CreateTableString with the name and then
 * CreateTableFields, which sends thirty-five column specs to ClsFunctions in the order shown. Rows
 * in the detail table refer to a transactionID of this kind.
 */
namespace CMS.DBCreate.Classes
{
    internal static class tbl_TransactionMaster
    {
        /// <summary>
        /// Transaction Master
        /// </summary>
        public static void CreateTable(string TableName)
        {
            ClsFunctions.CreateTableString(TableName);
            CreateTableFields(TableName);
        }

        public static void CreateTableFields(string TableName)
        {
            // transactionID is the only column flagged true and the only NOTNULL column. The other
            // thirty-four are passed NULL.
            ClsFunctions.CreateTableField(TableName, "transactionID", "int", true, "NOTNULL");
            // Type names are passed in mixed case, such as INT and int, exactly as written.
            ClsFunctions.CreateTableField(TableName, "TranTypeID", "INT", false, "NULL");
            ClsFunctions.CreateTableField(TableName, "TranTypeNo", "INT", false, "NULL");
            ClsFunctions.CreateTableField(TableName, "studentID", "INT", false, "NULL");
            ClsFunctions.CreateTableField(TableName, "trandate", "date", false, "NULL");
            // TotalDebit and TotalCredit use decimal(18,2), the same type as FeesHeadAmount in the
            // detail table.
            ClsFunctions.CreateTableField(TableName, "TotalDebit", "decimal(18,2)", false, "NULL");
            ClsFunctions.CreateTableField(TableName, "TotalCredit", "decimal(18,2)", false, "NULL");
            ClsFunctions.CreateTableField(TableName, "AdmissionID", "int", false, "NULL");
            ClsFunctions.CreateTableField(TableName, "User_ID", "int", false, "NULL");
            ClsFunctions.CreateTableField(TableName, "DateModified", "datetime", false, "NULL");
            ClsFunctions.CreateTableField(TableName, "PaymentMode", "nvarchar(50)", false, "NULL");
            ClsFunctions.CreateTableField(TableName, "PaymentDetails", "nvarchar(150)", false, "NULL");
            ClsFunctions.CreateTableField(TableName, "TransactionStatus", "int", false, "NULL");
            // AcademicYear is limited to nine characters, and TranIni to ten.
            ClsFunctions.CreateTableField(TableName, "AcademicYear", "nvarchar(9)", false, "NULL");
            ClsFunctions.CreateTableField(TableName, "TranIni", "nvarchar(10)", false, "NULL");
            ClsFunctions.CreateTableField(TableName, "ExClassId", "int", false, "NULL");
            ClsFunctions.CreateTableField(TableName, "SubjectsQuantity", "int", false, "NULL");
            ClsFunctions.CreateTableField(TableName, "CourseId", "int", false, "NULL");
            ClsFunctions.CreateTableField(TableName, "CounterID", "int", false, "NULL");
            // EX04 and EX05 are plain int columns, passed NULL.
            ClsFunctions.CreateTableField(TableName, "EX04", "int", false, "NULL");
            ClsFunctions.CreateTableField(TableName, "EX05", "int", false, "NULL");
            // OldBalanceFees holds a single character.
            ClsFunctions.CreateTableField(TableName, "OldBalanceFees", "nvarchar(1)", false, "NULL");
            ClsFunctions.CreateTableField(TableName, "SectionID", "int", false, "NULL");
            ClsFunctions.CreateTableField(TableName, "feestypeid", "int", false, "NULL");
            ClsFunctions.CreateTableField(TableName, "Remarks", "nvarchar(50)", false, "NULL");
            // ExamMonth keeps the month as text, next to ExamMonthID for its numeric id.
            ClsFunctions.CreateTableField(TableName, "ExamMonth", "nvarchar(50)", false, "NULL");
            ClsFunctions.CreateTableField(TableName, "ExamMonthID", "int", false, "NULL");

            //============================ Audit Logs ========================================
            ClsFunctions.CreateTableField(TableName, "PaymentModeID", "int", false, "NULL");
            // CreatedBy and LastModifiedBy are int user ids, and CreatedOn and LastModifiedOn are
            // datetime. This gives a second set of audit columns beside User_ID and DateModified.
            ClsFunctions.CreateTableField(TableName, "CreatedBy", "int", false, "NULL");
            ClsFunctions.CreateTableField(TableName, "CreatedOn", "datetime", false, "NULL");
            ClsFunctions.CreateTableField(TableName, "LastModifiedBy", "int", false, "NULL");
            ClsFunctions.CreateTableField(TableName, "LastModifiedOn", "datetime", false, "NULL");
            // The last three columns use varchar(100), not nvarchar like the rest of the text
            // columns in this table.
            ClsFunctions.CreateTableField(TableName, "SystemName", "varchar(100)", false, "NULL");
            ClsFunctions.CreateTableField(TableName, "SystemMacAddress", "varchar(100)", false, "NULL");
            ClsFunctions.CreateTableField(TableName, "ChangeNotes", "varchar(100)", false, "NULL");
        }
    }
}
