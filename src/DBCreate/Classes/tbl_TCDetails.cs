/*
 * Builds a nine-column table of hand-over and print details, keyed by AdmissionID and studentid.
 * CreateTable calls CreateTableString first and then adds the columns.
 */
namespace CMS.DBCreate.Classes
{
    /// <summary>
    /// tbl_TCDetails
    /// </summary>
    internal static class tbl_TCDetails
    {
        public static void CreateTable(string TableName)
        {
            ClsFunctions.CreateTableString(TableName);
            CreateTableFields(TableName);
        }

        public static void CreateTableFields(string TableName)
        {
            // No column in this table is passed true for the flag or marked NOTNULL, so all nine
            // go to ClsFunctions with false and NULL.
            ClsFunctions.CreateTableField(TableName, "AdmissionID", "int", false, "NULL");
            ClsFunctions.CreateTableField(TableName, "TCHandOverTo", "nvarchar(150)", false, "NULL");
            // TCHandOverDate and TCDate use the date type, while DateModified uses datetime.
            ClsFunctions.CreateTableField(TableName, "TCHandOverDate", "date", false, "NULL");
            ClsFunctions.CreateTableField(TableName, "TCStatus", "nvarchar(50)", false, "NULL");
            ClsFunctions.CreateTableField(TableName, "User_ID", "int", false, "NULL");
            ClsFunctions.CreateTableField(TableName, "DateModified", "datetime", false, "NULL");
            // PrintStatus is an int column. Its meaning is not set here.
            ClsFunctions.CreateTableField(TableName, "PrintStatus", "int", false, "NULL");
            ClsFunctions.CreateTableField(TableName, "TCDate", "date", false, "NULL");
            ClsFunctions.CreateTableField(TableName, "studentid", "int", false, "NULL");
        }

    }
}
