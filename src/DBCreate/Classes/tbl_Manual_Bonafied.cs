/*
 * Defines the columns of a manual bonafide record table. CreateTable starts the table through
 * ClsFunctions.CreateTableString, then CreateTableFields adds twelve columns in order. ID is the
 * only column passed true and "NOTNULL", and all the others are nullable.
 */
using System.Windows.Forms;
using System.Security.Cryptography;
using CMS.DBCreate.Classes;

namespace CMS.DBCreate.Classes
{
    static class tbl_Manual_Bonafied
    {
        public static void CreateTable(string TableName)
        {
            ClsFunctions.CreateTableString(TableName);
            CreateTableFields(TableName);
        }

        public static void CreateTableFields(string TableName)
        {
            ClsFunctions.CreateTableField(TableName, "ID", "INT", true, "NOTNULL");
            // BonafiedNumber is an int and is separate from ID, so the two values can differ.
            ClsFunctions.CreateTableField(TableName, "BonafiedNumber", "INT", false, "NULL");
            ClsFunctions.CreateTableField(TableName, "BonafiedDate", "date", false, "NULL");
            ClsFunctions.CreateTableField(TableName, "StudentFullName", "nvarchar(100)", false, "NULL");
            ClsFunctions.CreateTableField(TableName, "CourseID", "int", false, "NULL");
            // nvarchar(9) limits AcademicYear to nine characters.
            ClsFunctions.CreateTableField(TableName, "AcademicYear", "nvarchar(9)", false, "NULL");
            ClsFunctions.CreateTableField(TableName, "DOB", "date", false, "NULL");
            // DOBINWORDS allows up to 500 characters. tbl_Student's DOBInWords allows 200.
            ClsFunctions.CreateTableField(TableName, "DOBINWORDS", "nvarchar(500)", false, "NULL");
            ClsFunctions.CreateTableField(TableName, "UserID", "int", false, "NULL");
            ClsFunctions.CreateTableField(TableName, "DateModified", "datetime", false, "NULL");
            ClsFunctions.CreateTableField(TableName, "CasteID", "int", false, "NULL");
            ClsFunctions.CreateTableField(TableName, "CategoryID", "int", false, "NULL");
        }
    }
}
