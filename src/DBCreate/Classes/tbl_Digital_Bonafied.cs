/*
 * Builds the bonafied-record table under the name the caller passes in. CreateTable calls
 * ClsFunctions.CreateTableString with that name and then CreateTableFields, which issues one
 * ClsFunctions.CreateTableField call per column, passing name, SQL Server type text, a flag and a
 * nullability word.
 */
namespace CMS.DBCreate.Classes
{
	static class tbl_Digital_Bonafied
	{
        /// <summary>
        /// This function creates the Digital_Bonafied table.
        /// </summary>
        /// <param name="TableName">Name of the Table</param>
        public static void CreateTable(string TableName)
        {
            ClsFunctions.CreateTableString(TableName);
            CreateTableFields(TableName);
        }

        /// <summary>
        /// This function creates the Digital_Bonafied Table Fields.
        /// </summary>
        /// <param name="TableName">Name of the Table</param>
        public static void CreateTableFields(string TableName)
        {
            // ID is the only NOTNULL column and the only one passed true as the fourth argument.
            // Every other column allows NULL.
            ClsFunctions.CreateTableField(TableName, "ID", "INT", true, "NOTNULL");
            ClsFunctions.CreateTableField(TableName, "BonafiedNumber", "INT", false, "NULL");
            // BonafiedDate uses SQL Server's date type, which stores no time of day. CreatedOn and
            // LastModifiedOn below use datetime instead.
            ClsFunctions.CreateTableField(TableName, "BonafiedDate", "date", false, "NULL");
            ClsFunctions.CreateTableField(TableName, "studentID", "INT", false, "NULL");
            ClsFunctions.CreateTableField(TableName, "admissionID", "INT", false, "NULL");
            ClsFunctions.CreateTableField(TableName, "CreatedBy", "int", false, "NULL");
            ClsFunctions.CreateTableField(TableName, "CreatedOn", "datetime", false, "NULL");
            ClsFunctions.CreateTableField(TableName, "LastModifiedBy", "int", false, "NULL");
            ClsFunctions.CreateTableField(TableName, "LastModifiedOn", "datetime", false, "NULL");
            // The last three columns use varchar rather than nvarchar, so they hold non-Unicode
            // text of up to 100 bytes.
            ClsFunctions.CreateTableField(TableName, "SystemName", "varchar(100)", false, "NULL");
            ClsFunctions.CreateTableField(TableName, "SystemMacAddress", "varchar(100)", false, "NULL");
            ClsFunctions.CreateTableField(TableName, "ChangeNotes", "varchar(100)", false, "NULL");
        }
    }
}
