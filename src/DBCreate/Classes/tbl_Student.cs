/*
 * Defines the main student table. CreateTable starts it through ClsFunctions.CreateTableString,
 * then CreateTableFields adds forty-five columns in the order written. studentID is the only
 * column passed true and "NOTNULL", and every other column is nullable. Several int columns share
 * names and types with columns of lookup tables created elsewhere, such as CasteID,
 * MotherTongueID, PreviousCollegeId and StatusID.
 */
using System.Windows.Forms;
using System.Security.Cryptography;
using CMS.DBCreate.Classes;

namespace CMS.DBCreate.Classes
{
    static class tbl_Student
    {
        public static void CreateTable(string TableName)
        {
            ClsFunctions.CreateTableString(TableName);
            CreateTableFields(TableName);
        }

        public static void CreateTableFields(string TableName)
        {
            // The one column passed true and "NOTNULL". tbl_StudentDocuments creates a studentID
            // column the same way.
            ClsFunctions.CreateTableField(TableName, "studentID", "int", true, "NOTNULL");
            ClsFunctions.CreateTableField(TableName, "firstname", "nvarchar(50)", false, "NULL");
            ClsFunctions.CreateTableField(TableName, "middlename", "nvarchar(50)", false, "NULL");
            ClsFunctions.CreateTableField(TableName, "lastname", "nvarchar(50)", false, "NULL");
            ClsFunctions.CreateTableField(TableName, "mothername", "nvarchar(50)", false, "NULL");
            // gender is limited to six characters.
            ClsFunctions.CreateTableField(TableName, "gender", "nvarchar(6)", false, "NULL");
            ClsFunctions.CreateTableField(TableName, "DOB", "date", false, "NULL");
            ClsFunctions.CreateTableField(TableName, "nationality", "nvarchar(10)", false, "NULL");
            ClsFunctions.CreateTableField(TableName, "Address", "nvarchar(50)", false, "NULL");
            ClsFunctions.CreateTableField(TableName, "emailid", "nvarchar(50)", false, "NULL");
            ClsFunctions.CreateTableField(TableName, "mobile", "nvarchar(50)", false, "NULL");
            ClsFunctions.CreateTableField(TableName, "mobile2", "nvarchar(50)", false, "NULL");
            ClsFunctions.CreateTableField(TableName, "categoryid", "int", false, "NULL");
            // religion is stored as text of up to 50 characters, while tbl_Religion uses an int
            // ID.
            ClsFunctions.CreateTableField(TableName, "religion", "nvarchar(50)", false, "NULL");
            // aadharcard holds up to 16 characters as text, so leading zeros and separators are
            // kept as typed.
            ClsFunctions.CreateTableField(TableName, "aadharcard", "nvarchar(16)", false, "NULL");
            ClsFunctions.CreateTableField(TableName, "minority", "nvarchar(50)", false, "NULL");
            ClsFunctions.CreateTableField(TableName, "documents", "nvarchar(100)", false, "NULL");
            ClsFunctions.CreateTableField(TableName, "User_ID", "int", false, "NULL");
            ClsFunctions.CreateTableField(TableName, "DateModified", "datetime", false, "NULL");
            ClsFunctions.CreateTableField(TableName, "FatherFullName", "nvarchar(50)", false, "NULL");
            ClsFunctions.CreateTableField(TableName, "PlaceOfBirth", "nvarchar(50)", false, "NULL");
            ClsFunctions.CreateTableField(TableName, "DOBInWords", "nvarchar(200)", false, "NULL");
            // PRNNumber is text, while GRN is an int, so only GRN can hold whole numbers alone.
            ClsFunctions.CreateTableField(TableName, "PRNNumber", "nvarchar(50)", false, "NULL");
            ClsFunctions.CreateTableField(TableName, "GRN", "int", false, "NULL");
            ClsFunctions.CreateTableField(TableName, "StatusID", "int", false, "NULL");
            ClsFunctions.CreateTableField(TableName, "AdmissionClass", "int", false, "NULL");
            ClsFunctions.CreateTableField(TableName, "CasteID", "int", false, "NULL");
            ClsFunctions.CreateTableField(TableName, "BankDetails", "nvarchar(50)", false, "NULL");
            // varbinary(max) stores raw bytes of up to 2 GB, such as image file contents.
            ClsFunctions.CreateTableField(TableName, "photo", "varbinary(max)", false, "NULL");
            ClsFunctions.CreateTableField(TableName, "Std01", "nvarchar(50)", false, "NULL");
            ClsFunctions.CreateTableField(TableName, "Std02", "nvarchar(50)", false, "NULL");
            ClsFunctions.CreateTableField(TableName, "SaralID", "nvarchar(50)", false, "NULL");
            // The place-of-birth details are split across columns. Taluka and district are text,
            // but the state is POBStateID, an int matching the type of tbl_State's StateID.
            ClsFunctions.CreateTableField(TableName, "POBTq", "nvarchar(50)", false, "NULL");
            ClsFunctions.CreateTableField(TableName, "POBDistrict", "nvarchar(50)", false, "NULL");
            ClsFunctions.CreateTableField(TableName, "POBStateID", "INT", false, "NULL");
            // Both the college name, nvarchar(150) as in tbl_PreviousCollege, and
            // PreviousCollegeId are stored, so the two can be set independently.
            ClsFunctions.CreateTableField(TableName, "PreviousCollege", "nvarchar(150)", false, "NULL");
            ClsFunctions.CreateTableField(TableName, "PreviousCollegeClass", "nvarchar(50)", false, "NULL");
            ClsFunctions.CreateTableField(TableName, "MotherTongueID", "INT", false, "NULL");
            ClsFunctions.CreateTableField(TableName, "DigiLockerID", "nvarchar(50)", false, "NULL");
            ClsFunctions.CreateTableField(TableName, "ABCID", "nvarchar(50)", false, "NULL");
            // StudentTypeID and StudentTypeStudentID are separate nullable ints.
            ClsFunctions.CreateTableField(TableName, "StudentTypeID", "INT", false, "NULL");
            ClsFunctions.CreateTableField(TableName, "StudentTypeStudentID", "INT", false, "NULL");
            ClsFunctions.CreateTableField(TableName, "PreviousCollegeId", "int", false, "NULL");
            ClsFunctions.CreateTableField(TableName, "SubCasteID", "int", false, "NULL");
            // admissionyear is free text of up to 50 characters, not a date.
            ClsFunctions.CreateTableField(TableName, "admissionyear", "nvarchar(50)", false, "NULL");
        }
    }
}
