/*
 * Builds the donation table under the name the caller passes in. CreateTable calls
 * ClsFunctions.CreateTableString with that name and then CreateTableFields, which makes one
 * ClsFunctions.CreateTableField call per column, passing its name, SQL Server type text, a flag
 * and a nullability word.
 */
namespace CMS.DBCreate.Classes
{
	static class tbl_Donation
	{
        /// <summary>
        /// This function creates the Donation table.
        /// </summary>
        /// <param name="TableName">Name of the Table</param>
        public static void CreateTable(string TableName)
        {
            ClsFunctions.CreateTableString(TableName);
            CreateTableFields(TableName);
        }

        /// <summary>
        /// This function creates the Donation Table Fields.
        /// </summary>
        /// <param name="TableName">Name of the Table</param>
        public static void CreateTableFields(string TableName)
        {
            // DonationID is the only column passed true as the fourth argument and the only
            // NOTNULL one.
            ClsFunctions.CreateTableField(TableName, "DonationID", "INT", true, "NOTNULL");
            ClsFunctions.CreateTableField(TableName, "DonationDate", "datetime", false, "NULL");
            ClsFunctions.CreateTableField(TableName, "AdmissionID", "INT", false, "NULL");
            ClsFunctions.CreateTableField(TableName, "CourseId", "INT", false, "NULL");
            ClsFunctions.CreateTableField(TableName, "StudentId", "INT", false, "NULL");
            // TotalFees and Amount are INT, so amounts here are whole numbers. tbl_DonationMaster
            // and tbl_DonationDetail keep their amounts in decimal(18,2).
            ClsFunctions.CreateTableField(TableName, "TotalFees", "INT", false, "NULL");
            // AdmissionYear is free text of up to 50 characters, while tbl_DonationMaster holds
            // AcademicYear in nvarchar(9).
            ClsFunctions.CreateTableField(TableName, "AdmissionYear", "nvarchar(50)", false, "NULL");
            ClsFunctions.CreateTableField(TableName, "StatusID", "INT", false, "NULL");
            ClsFunctions.CreateTableField(TableName, "Amount", "INT", false, "NULL");
            ClsFunctions.CreateTableField(TableName, "PaymentModeId", "INT", false, "NULL");
            ClsFunctions.CreateTableField(TableName, "PaymentDetails", "nvarchar(50)", false, "NULL");
            ClsFunctions.CreateTableField(TableName, "Remarks", "nvarchar(50)", false, "NULL");
            // The four audit columns at the end all allow NULL, so this schema does not require a
            // creator or a timestamp on any row.
            ClsFunctions.CreateTableField(TableName, "CreatedBy", "int", false, "NULL");
            ClsFunctions.CreateTableField(TableName, "CreatedOn", "datetime", false, "NULL");
            ClsFunctions.CreateTableField(TableName, "LastModifiedBy", "int", false, "NULL");
            ClsFunctions.CreateTableField(TableName, "LastModifiedOn", "datetime", false, "NULL");
        }
    }
}
