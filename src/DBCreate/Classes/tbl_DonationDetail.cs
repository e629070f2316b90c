/*
 * Builds the donation detail table under the name the caller passes in. CreateTable calls
 * ClsFunctions.CreateTableString with that name and then CreateTableFields, which sends one
 * ClsFunctions.CreateTableField call per column with its name, SQL Server type text, a flag and a
 * nullability word.
 */
namespace CMS.DBCreate.Classes
{
	static class tbl_DonationDetail
	{
        /// <summary>
        /// This function creates the tbl_DonationDetail table.
        /// </summary>
        /// <param name="TableName">Name of the Table</param>
        public static void CreateTable(string TableName)
        {
            ClsFunctions.CreateTableString(TableName);
            CreateTableFields(TableName);
        }

        /// <summary>
        /// This function creates the tbl_DonationDetail Table Fields.
        /// </summary>
        /// <param name="TableName">Name of the Table</param>
        public static void CreateTableFields(string TableName)
        {
            // No column in this table is passed true as the fourth argument. TransactionID is a
            // plain NOTNULL int here, while tbl_DonationMaster passes true for its own
            // TransactionID.
            ClsFunctions.CreateTableField(TableName, "TransactionID", "int", false, "NOTNULL");
            ClsFunctions.CreateTableField(TableName, "FeesHeadMasterID", "INT", false, "NOTNULL");
            ClsFunctions.CreateTableField(TableName, "FeesHeadTypeID", "int", false, "NOTNULL");
            // decimal(18,2) keeps two digits after the point and up to 16 before it, e.g. 1250.50.
            ClsFunctions.CreateTableField(TableName, "FeesHeadAmount", "decimal(18,2)", false, "NOTNULL");
            ClsFunctions.CreateTableField(TableName, "User_ID", "int", false, "NOTNULL");
            ClsFunctions.CreateTableField(TableName, "DateModified", "datetime", false, "NOTNULL");
            // From Status on, every column allows NULL. The six columns above are all NOTNULL.
            ClsFunctions.CreateTableField(TableName, "Status", "int", false, "NULL");
            ClsFunctions.CreateTableField(TableName, "EX13", "int", false, "NULL");
            ClsFunctions.CreateTableField(TableName, "EX12", "int", false, "NULL");
            ClsFunctions.CreateTableField(TableName, "EX11", "int", false, "NULL");
        }
    }
}
