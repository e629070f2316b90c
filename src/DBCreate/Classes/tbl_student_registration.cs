/*
 * Builds the student registration table, the largest here with forty-nine columns. They cover
 * names, parents, birth details, contact, caste, category, religion, identity numbers, previous
 * college, photo, status ids and form status. CreateTable calls CreateTableString with the name
 * and then CreateTableFields, which sends each column spec to ClsFunctions in the listed order.
 * Other tables here refer to students through studentID or studentid columns.
 */
namespace CMS.DBCreate.Classes
{
    internal static class tbl_Student_Registration
    {
        public static void CreateTable(string TableName)
        {
            ClsFunctions.CreateTableString(TableName);
            CreateTableFields(TableName);
        }

        public static void CreateTableFields(string TableName)
        {
            // studentID is the only column flagged true.
            ClsFunctions.CreateTableField(TableName, "studentID", "int", true, "NOTNULL");
            // studentRegistrationID is text, not an int, and along with CourseID it is passed
            // NOTNULL.
            ClsFunctions.CreateTableField(TableName, "studentRegistrationID", "nvarchar(50)", false, "NOTNULL");
            ClsFunctions.CreateTableField(TableName, "CourseID", "int", false, "NOTNULL");
            ClsFunctions.CreateTableField(TableName, "firstname", "nvarchar(50)", false, "NULL");
            ClsFunctions.CreateTableField(TableName, "middlename", "nvarchar(50)", false, "NULL");
            ClsFunctions.CreateTableField(TableName, "lastname", "nvarchar(50)", false, "NULL");
            ClsFunctions.CreateTableField(TableName, "mothername", "nvarchar(50)", false, "NULL");
            ClsFunctions.CreateTableField(TableName, "FatherFullName", "nvarchar(50)", false, "NULL");
            // gender allows at most six characters.
            ClsFunctions.CreateTableField(TableName, "gender", "nvarchar(6)", false, "NULL");
            // The birth date is kept twice, as a date and as text of up to 200 characters in
            // DOBInWords.
            ClsFunctions.CreateTableField(TableName, "DOB", "date", false, "NULL");
            ClsFunctions.CreateTableField(TableName, "DOBInWords", "nvarchar(200)", false, "NULL");
            // nationality is limited to ten characters.
            ClsFunctions.CreateTableField(TableName, "nationality", "nvarchar(10)", false, "NULL");
            ClsFunctions.CreateTableField(TableName, "Address", "nvarchar(50)", false, "NULL");
            ClsFunctions.CreateTableField(TableName, "emailid", "nvarchar(50)", false, "NULL");
            ClsFunctions.CreateTableField(TableName, "mobile", "nvarchar(50)", false, "NULL");
            ClsFunctions.CreateTableField(TableName, "mobile2", "nvarchar(50)", false, "NULL");
            // CasteID and categoryid are int ids, while religion is stored as free text of up to
            // 50 characters.
            ClsFunctions.CreateTableField(TableName, "CasteID", "int", false, "NULL");
            ClsFunctions.CreateTableField(TableName, "categoryid", "int", false, "NULL");
            ClsFunctions.CreateTableField(TableName, "religion", "nvarchar(50)", false, "NULL");
            // aadharcard is capped at sixteen characters.
            ClsFunctions.CreateTableField(TableName, "aadharcard", "nvarchar(16)", false, "NULL");
            ClsFunctions.CreateTableField(TableName, "minority", "nvarchar(50)", false, "NULL");
            ClsFunctions.CreateTableField(TableName, "documents", "nvarchar(100)", false, "NULL");
            ClsFunctions.CreateTableField(TableName, "User_ID", "int", false, "NULL");
            ClsFunctions.CreateTableField(TableName, "DateModified", "datetime", false, "NULL");
            ClsFunctions.CreateTableField(TableName, "PlaceOfBirth", "nvarchar(50)", false, "NULL");
            ClsFunctions.CreateTableField(TableName, "PRNNumber", "nvarchar(50)", false, "NULL");
            // GRN is an int, while PRNNumber above is text.
            ClsFunctions.CreateTableField(TableName, "GRN", "int", false, "NULL");
            ClsFunctions.CreateTableField(TableName, "StatusID", "int", false, "NULL");
            ClsFunctions.CreateTableField(TableName, "AdmissionClass", "int", false, "NULL");
            ClsFunctions.CreateTableField(TableName, "BankDetails", "nvarchar(50)", false, "NULL");
            // photo is stored in the row as varbinary(max) bytes.
            ClsFunctions.CreateTableField(TableName, "photo", "varbinary(max)", false, "NULL");
            ClsFunctions.CreateTableField(TableName, "Std01", "nvarchar(50)", false, "NULL");
            ClsFunctions.CreateTableField(TableName, "Std02", "nvarchar(50)", false, "NULL");
            ClsFunctions.CreateTableField(TableName, "SaralID", "nvarchar(50)", false, "NULL");
            // POBTq and POBDistrict are text, while POBStateID is an int id.
            ClsFunctions.CreateTableField(TableName, "POBTq", "nvarchar(50)", false, "NULL");
            ClsFunctions.CreateTableField(TableName, "POBDistrict", "nvarchar(50)", false, "NULL");
            ClsFunctions.CreateTableField(TableName, "POBStateID", "INT", false, "NULL");
            ClsFunctions.CreateTableField(TableName, "PreviousCollege", "nvarchar(150)", false, "NULL");
            ClsFunctions.CreateTableField(TableName, "PreviousCollegeClass", "nvarchar(50)", false, "NULL");
            ClsFunctions.CreateTableField(TableName, "MotherTongueID", "INT", false, "NULL");
            // DigiLockerID and ABCID are 50-character text columns.
            ClsFunctions.CreateTableField(TableName, "DigiLockerID", "nvarchar(50)", false, "NULL");
            ClsFunctions.CreateTableField(TableName, "ABCID", "nvarchar(50)", false, "NULL");
            ClsFunctions.CreateTableField(TableName, "StudentTypeID", "INT", false, "NULL");
            ClsFunctions.CreateTableField(TableName, "StudentTypeStudentID", "INT", false, "NULL");
            ClsFunctions.CreateTableField(TableName, "PreviousCollegeId", "int", false, "NULL");
            ClsFunctions.CreateTableField(TableName, "ReceiptNumber", "int", false, "NULL");
            // FormStatusForStudent and FormStatusForVerifier are the last NOTNULL columns, making
            // five NOTNULL columns in all, together with the first three.
            ClsFunctions.CreateTableField(TableName, "FormStatusForStudent", "int", false, "NOTNULL");
            ClsFunctions.CreateTableField(TableName, "FormStatusForVerifier", "int", false, "NOTNULL");
            // VerifiedBy, the final column, is an int passed NULL.
            ClsFunctions.CreateTableField(TableName, "VerifiedBy", "int", false, "NULL");
        }
    }
}
