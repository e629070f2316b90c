/*
 * Builds the column set of a student record table for a table name the caller chooses. The name
 * goes first to ClsFunctions.CreateTableString and then, unchanged, to a fixed sequence of
 * ClsFunctions.CreateTableField calls, so every call targets the same table name. Each field call
 * passes a column name, a SQL type string, a boolean flag and a nullability string.
 */
using System;

namespace CMS.DBCreate.Classes
{
    static class Z_ManualTC_StudentData
    {
        /// <summary>
        /// CreateTableString runs before any field is added. CreateTableFields is public and passes
        /// the name straight through, so it can also be called without this first step.
        /// </summary>
        public static void CreateTable(String TableName)
        {
            ClsFunctions.CreateTableString(TableName);
            CreateTableFields(TableName);
        }
        public static void CreateTableFields(String TableName)
        {
            // ID is the only column in this table given the true flag and the NOTNULL string.
            // Every other column gets false and NULL.
            ClsFunctions.CreateTableField(TableName, "ID", "int", true, "NOTNULL");
            ClsFunctions.CreateTableField(TableName, "SectionID", "int", false, "NULL");
            ClsFunctions.CreateTableField(TableName, "TCNumber", "nvarchar(10)", false, "NULL");
            ClsFunctions.CreateTableField(TableName, "TCDate", "date", false, "NULL");
            ClsFunctions.CreateTableField(TableName, "RegisterNumber", "nvarchar(10)", false, "NULL");
            ClsFunctions.CreateTableField(TableName, "StudentName", "nvarchar(50)", false, "NULL");
            ClsFunctions.CreateTableField(TableName, "FatherName", "nvarchar(50)", false, "NULL");
            ClsFunctions.CreateTableField(TableName, "MotherName", "nvarchar(50)", false, "NULL");
            ClsFunctions.CreateTableField(TableName, "CasteID", "int", false, "NULL");
            ClsFunctions.CreateTableField(TableName, "SubCasteID", "int", false, "NULL");
            // Nationality is stored as int, like the ID-style columns, rather than as text.
            ClsFunctions.CreateTableField(TableName, "Nationality", "int", false, "NULL");
            ClsFunctions.CreateTableField(TableName, "DOB", "date", false, "NULL");
            ClsFunctions.CreateTableField(TableName, "DOBInWords", "nvarchar(100)", false, "NULL");
            ClsFunctions.CreateTableField(TableName, "PlaceOfBirth", "nvarchar(50)", false, "NULL");
            ClsFunctions.CreateTableField(TableName, "DOA", "date", false, "NULL");
            ClsFunctions.CreateTableField(TableName, "AdmissionCourseID", "int", false, "NULL");
            ClsFunctions.CreateTableField(TableName, "DOL", "date", false, "NULL");
            ClsFunctions.CreateTableField(TableName, "LeavingCourseID", "int", false, "NULL");
            // Subject1 through Subject8 are eight separate int columns, so a record holds at most
            // eight subject values.
            ClsFunctions.CreateTableField(TableName, "Subject1", "int", false, "NULL");
            ClsFunctions.CreateTableField(TableName, "Subject2", "int", false, "NULL");
            ClsFunctions.CreateTableField(TableName, "Subject3", "int", false, "NULL");
            ClsFunctions.CreateTableField(TableName, "Subject4", "int", false, "NULL");
            ClsFunctions.CreateTableField(TableName, "Subject5", "int", false, "NULL");
            ClsFunctions.CreateTableField(TableName, "Subject6", "int", false, "NULL");
            ClsFunctions.CreateTableField(TableName, "Subject7", "int", false, "NULL");
            ClsFunctions.CreateTableField(TableName, "Subject8", "int", false, "NULL");
            // Attendance, Dues and Conduct are free text of up to 50 characters, and
            // GeneralRemarks allows up to 100.
            ClsFunctions.CreateTableField(TableName, "Attendance", "nvarchar(50)", false, "NULL");
            ClsFunctions.CreateTableField(TableName, "Dues", "nvarchar(50)", false, "NULL");
            ClsFunctions.CreateTableField(TableName, "Conduct", "nvarchar(50)", false, "NULL");
            ClsFunctions.CreateTableField(TableName, "GeneralRemarks", "nvarchar(100)", false, "NULL");
            ClsFunctions.CreateTableField(TableName, "TCTypeID", "int", false, "NULL");
            ClsFunctions.CreateTableField(TableName, "ReligionID", "int", false, "NULL");
            ClsFunctions.CreateTableField(TableName, "Taluka", "nvarchar(50)", false, "NULL");
            ClsFunctions.CreateTableField(TableName, "District", "nvarchar(50)", false, "NULL");
            ClsFunctions.CreateTableField(TableName, "StateID", "int", false, "NULL");
        }
    }
}
