/*
 * Builds the donation transaction table under the name the caller passes in. CreateTable calls
 * ClsFunctions.CreateTableString with that name, then CreateTableFields makes one
 * ClsFunctions.CreateTableField call per column, passing its name, SQL Server type text, a flag
 * and a nullability word. TransactionID comes first and is the only column passed true.
 * tbl_DonationDetail also has a TransactionID column, there a NOTNULL int.
 */
namespace CMS.DBCreate.Classes
{
	static class tbl_DonationMaster
	{
        /// <summary>
        /// This function creates the tbl_DonationMaster table.
        /// </summary>
        /// <param name="TableName">Name of the Table</param>
        public static void CreateTable(string TableName)
        {
            // CreateTable runs this before any column call. CreateTableFields does not make this
            // call itself.
            ClsFunctions.CreateTableString(TableName);
            CreateTableFields(TableName);
        }

        /// <summary>
        /// This function creates the tbl_DonationMaster Table Fields.
        /// </summary>
        /// <param name="TableName">Name of the Table</param>
        public static void CreateTableFields(string TableName)
        {
            // TransactionID is the only NOTNULL column; the other 35 columns all allow NULL.
            ClsFunctions.CreateTableField(TableName, "TransactionID", "int", true, "NOTNULL");
            ClsFunctions.CreateTableField(TableName, "DonationID", "INT", false, "NULL");
            ClsFunctions.CreateTableField(TableName, "TranTypeID", "INT", false, "NULL");
            ClsFunctions.CreateTableField(TableName, "TranTypeNo", "INT", false, "NULL");
            ClsFunctions.CreateTableField(TableName, "studentID", "INT", false, "NULL");
            ClsFunctions.CreateTableField(TableName, "trandate", "date", false, "NULL");
            // TotalDebit and TotalCredit are decimal(18,2), which allows up to 16 digits before
            // the point and two after, e.g. 1250.50.
            ClsFunctions.CreateTableField(TableName, "TotalDebit", "decimal(18,2)", false, "NULL");
            ClsFunctions.CreateTableField(TableName, "TotalCredit", "decimal(18,2)", false, "NULL");
            ClsFunctions.CreateTableField(TableName, "AdmissionID", "int", false, "NULL");
            ClsFunctions.CreateTableField(TableName, "User_ID", "int", false, "NULL");
            ClsFunctions.CreateTableField(TableName, "DateModified", "datetime", false, "NULL");
            // PaymentMode holds text and PaymentModeID an int, and the table keeps both. ExamMonth
            // and ExamMonthID below follow the same pattern.
            ClsFunctions.CreateTableField(TableName, "PaymentMode", "nvarchar(50)", false, "NULL");
            ClsFunctions.CreateTableField(TableName, "PaymentModeID", "int", false, "NULL");
            ClsFunctions.CreateTableField(TableName, "PaymentDetails", "nvarchar(150)", false, "NULL");
            ClsFunctions.CreateTableField(TableName, "TransactionStatus", "int", false, "NULL");
            // nvarchar(9) caps AcademicYear at nine characters, the same width
            // tbl_Fees_Head_Master uses.
            ClsFunctions.CreateTableField(TableName, "AcademicYear", "nvarchar(9)", false, "NULL");
            ClsFunctions.CreateTableField(TableName, "TranIni", "nvarchar(10)", false, "NULL");
            ClsFunctions.CreateTableField(TableName, "ExClassId", "int", false, "NULL");
            ClsFunctions.CreateTableField(TableName, "SubjectsQuantity", "int", false, "NULL");
            ClsFunctions.CreateTableField(TableName, "CourseId", "int", false, "NULL");
            ClsFunctions.CreateTableField(TableName, "CounterID", "int", false, "NULL");
            ClsFunctions.CreateTableField(TableName, "EX04", "int", false, "NULL");
            ClsFunctions.CreateTableField(TableName, "EX05", "int", false, "NULL");
            // OldBalanceFees holds at most one character.
            ClsFunctions.CreateTableField(TableName, "OldBalanceFees", "nvarchar(1)", false, "NULL");
            ClsFunctions.CreateTableField(TableName, "SectionID", "int", false, "NULL");
            ClsFunctions.CreateTableField(TableName, "feestypeid", "int", false, "NULL");
            ClsFunctions.CreateTableField(TableName, "Remarks", "nvarchar(50)", false, "NULL");
            ClsFunctions.CreateTableField(TableName, "ExamMonth", "nvarchar(50)", false, "NULL");
            ClsFunctions.CreateTableField(TableName, "ExamMonthID", "int", false, "NULL");
            ClsFunctions.CreateTableField(TableName, "CreatedBy", "int", false, "NULL");
            ClsFunctions.CreateTableField(TableName, "CreatedOn", "datetime", false, "NULL");
            ClsFunctions.CreateTableField(TableName, "LastModifiedBy", "int", false, "NULL");
            ClsFunctions.CreateTableField(TableName, "LastModifiedOn", "datetime", false, "NULL");
            // The last three columns use varchar, so unlike the nvarchar columns above they hold
            // non-Unicode text of up to 100 bytes.
            ClsFunctions.CreateTableField(TableName, "SystemName", "varchar(100)", false, "NULL");
            ClsFunctions.CreateTableField(TableName, "SystemMacAddress", "varchar(100)", false, "NULL");
            ClsFunctions.CreateTableField(TableName, "ChangeNotes", "varchar(100)", false, "NULL");
        }
    }
}
