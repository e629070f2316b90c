/*
 * Builds a seventeen-column status table tied to AdmissionID and studentid, holding remarks,
 * conduct, class and leaving details plus migration fields. CreateTable first calls
 * CreateTableString with the name. CreateTableFields then sends each column to ClsFunctions in the
 * order listed, so the new columns appear in that order.
 */
namespace CMS.DBCreate.Classes
{
    /// <summary>
    /// tbl_TCStatus
    /// </summary>
    internal static class tbl_TCStatus
    {
        public static void CreateTable(string TableName)
        {
            ClsFunctions.CreateTableString(TableName);
            CreateTableFields(TableName);
        }

        public static void CreateTableFields(string TableName)
        {
            // ID is the only column flagged true and passed NOTNULL. All sixteen later columns are
            // passed NULL.
            ClsFunctions.CreateTableField(TableName, "ID", "int", true, "NOTNULL");
            ClsFunctions.CreateTableField(TableName, "AdmissionID", "int", false, "NULL");
            ClsFunctions.CreateTableField(TableName, "TCStatus", "nvarchar(50)", false, "NULL");
            // Remarks allows 250 characters. Conduct, Result and TCStatus allow 50 each.
            ClsFunctions.CreateTableField(TableName, "Remarks", "nvarchar(250)", false, "NULL");
            ClsFunctions.CreateTableField(TableName, "Conduct", "nvarchar(50)", false, "NULL");
            // DateOfLeaving, AdmissionDate, TCDate and MigrationDate are date columns, while
            // DateModified keeps datetime.
            ClsFunctions.CreateTableField(TableName, "DateOfLeaving", "date", false, "NULL");
            ClsFunctions.CreateTableField(TableName, "User_ID", "int", false, "NULL");
            ClsFunctions.CreateTableField(TableName, "DateModified", "datetime", false, "NULL");
            ClsFunctions.CreateTableField(TableName, "AdmissionDate", "date", false, "NULL");
            ClsFunctions.CreateTableField(TableName, "Result", "nvarchar(50)", false, "NULL");
            // AdmittedInClassID and LeftInClassID are int ids rather than class names.
            ClsFunctions.CreateTableField(TableName, "AdmittedInClassID", "int", false, "NULL");
            ClsFunctions.CreateTableField(TableName, "LeftInClassID", "int", false, "NULL");
            // RegisterNumber is limited to ten characters.
            ClsFunctions.CreateTableField(TableName, "RegisterNumber", "nvarchar(10)", false, "NULL");
            ClsFunctions.CreateTableField(TableName, "TCDate", "date", false, "NULL");
            ClsFunctions.CreateTableField(TableName, "studentid", "int", false, "NULL");
            // MigrationPrinted is an int, passed NULL like the other columns added after the id.
            ClsFunctions.CreateTableField(TableName, "MigrationPrinted", "int", false, "NULL");
            ClsFunctions.CreateTableField(TableName, "MigrationDate", "date", false, "NULL");
        }
    }
}
