/*
 * Defines one class per database table, each with a CreateTable and a CreateTableFields method
 * that describe that table through ClsFunctions. CreateTable passes the caller's name to
 * ClsFunctions.CreateTableString and then to CreateTableFields. CreateTableFields makes one
 * ClsFunctions.CreateTableField call per column, passing the column name, a SQL Server type
 * string, a boolean flag and a "NULL" or "NOTNULL" string. No class fixes its own table name:
 * every call receives whatever string the caller supplies, such as the ClsStatics field with the
 * same name. None of the classes holds any fields or state.
 */
using System;
using CMS.DBCreate.Classes;


namespace CMS.DBCreate.Classes
{
    /// <summary>
    /// Unlike most classes here it is not declared static, yet it has only static methods, so an
    /// instance of it carries nothing.
    /// </summary>
    class Log_Error
    {

        /// <summary>
        /// Both calls receive the same TableName, so the column calls address the very name that
        /// CreateTableString was given; this call sequence is shared by every populated CreateTable
        /// in the file.
        /// </summary>
        public static void CreateTable(String TableName)
        {
            ClsFunctions.CreateTableString(TableName);
            CreateTableFields(TableName);
        }

        /// <summary>
        /// ID is the only column passed true as the flag; Page and ErrorMessage are NOTNULL, while
        /// Exception, QueryString, CreatedBy and CreatedOn may be left null.
        /// </summary>
        public static void CreateTableFields(String TableName)
        {
            ClsFunctions.CreateTableField(TableName, "ID", "INT", true, "NOTNULL");
            ClsFunctions.CreateTableField(TableName, "Page", "varchar(50)", false, "NOTNULL");
            // varchar(max) lets message, exception and query-string text go past the 8000-byte
            // limit of a sized varchar column.
            ClsFunctions.CreateTableField(TableName, "ErrorMessage", "varchar(max)", false, "NOTNULL");
            ClsFunctions.CreateTableField(TableName, "Exception", "varchar(max)", false, "NULL");
            ClsFunctions.CreateTableField(TableName, "QueryString", "varchar(max)", false, "NULL");
            ClsFunctions.CreateTableField(TableName, "CreatedBy", "int", false, "NULL");
            ClsFunctions.CreateTableField(TableName, "CreatedOn", "datetime", false, "NULL");
        }

    }






    /// <summary>
    /// Every column here is nullable and none is passed true as the flag, so the table itself
    /// requires no value in any row.
    /// </summary>
    static class report_ExamFeesBalance
    {

        public static void CreateTable(String TableName)
        {
            ClsFunctions.CreateTableString(TableName);
            CreateTableFields(TableName);
        }

        public static void CreateTableFields(String TableName)
        {
            ClsFunctions.CreateTableField(TableName, "AdmissionId", "int", false, "NULL");
            ClsFunctions.CreateTableField(TableName, "StudentId", "int", false, "NULL");
            ClsFunctions.CreateTableField(TableName, "CourseId", "int", false, "NULL");
            ClsFunctions.CreateTableField(TableName, "TranTypeID", "int", false, "NULL");
            ClsFunctions.CreateTableField(TableName, "ExClassId", "int", false, "NULL");
            // decimal(18, 0) keeps no digits after the point, so a total such as 1250.75 is stored
            // as the whole number 1251.
            ClsFunctions.CreateTableField(TableName, "TotalCredit", "decimal(18, 0)", false, "NULL");
            ClsFunctions.CreateTableField(TableName, "CourseExam", "nvarchar(50)", false, "NULL");
            ClsFunctions.CreateTableField(TableName, "Course", "nvarchar(50)", false, "NULL");
            ClsFunctions.CreateTableField(TableName, "ReceiptDate", "date", false, "NULL");
            ClsFunctions.CreateTableField(TableName, "ReceiptNumber", "nvarchar(50)", false, "NULL");
            ClsFunctions.CreateTableField(TableName, "ExamEvent", "nvarchar(50)", false, "NULL");
            // admissionyear is text, nvarchar(50), the same type as admissionyear in
            // tbl_Admission.
            ClsFunctions.CreateTableField(TableName, "admissionyear", "nvarchar(50)", false, "NULL");
        }

    }

    static class tbl_AcademicYear
    {

        public static void CreateTable(String TableName)
        {
            ClsFunctions.CreateTableString(TableName);
            CreateTableFields(TableName);
        }

        /// <summary>
        /// ID, AcademicYear, defaultYear and DateModified are NOTNULL; TransactionMinDate,
        /// TransactionMaxDate and User_ID may be left null.
        /// </summary>
        public static void CreateTableFields(String TableName)
        {

            ClsFunctions.CreateTableField(TableName, "ID", "INT", true, "NOTNULL");
            ClsFunctions.CreateTableField(TableName, "AcademicYear", "nvarchar(50)", false, "NOTNULL");
            // defaultYear is an INT rather than a bit, so the column type alone does not limit it
            // to 0 or 1.
            ClsFunctions.CreateTableField(TableName, "defaultYear", "INT", false, "NOTNULL");
            ClsFunctions.CreateTableField(TableName, "DateModified", "DATETIME", false, "NOTNULL");
            ClsFunctions.CreateTableField(TableName, "TransactionMinDate", "datetime", false, "NULL");
            ClsFunctions.CreateTableField(TableName, "TransactionMaxDate", "datetime", false, "NULL");
            ClsFunctions.CreateTableField(TableName, "User_ID", "INT", false, "NULL");
        }
    }

    static class tbl_Acc_Account
    {

        public static void CreateTable(String TableName)
        {
            ClsFunctions.CreateTableString(TableName);
            CreateTableFields(TableName);
        }

        /// <summary>
        /// Only ID is NOTNULL; UserID and User_ID are created as two separate INT columns, so a
        /// value written to one does not appear in the other.
        /// </summary>
        public static void CreateTableFields(String TableName)
        {
            ClsFunctions.CreateTableField(TableName, "ID", "INT", true, "NOTNULL");
            ClsFunctions.CreateTableField(TableName, "AccountHead", "nvarchar(50)", false, "NULL");
            ClsFunctions.CreateTableField(TableName, "UserID", "INT", false, "NULL");
            ClsFunctions.CreateTableField(TableName, "DateModified", "DATETIME", false, "NULL");
            ClsFunctions.CreateTableField(TableName, "FullName", "nvarchar(150)", false, "NULL");
            ClsFunctions.CreateTableField(TableName, "Address", "nvarchar(150)", false, "NULL");
            ClsFunctions.CreateTableField(TableName, "ContactNumber", "nvarchar(50)", false, "NULL");
            ClsFunctions.CreateTableField(TableName, "EmailID", "nvarchar(50)", false, "NULL");
            ClsFunctions.CreateTableField(TableName, "User_ID", "INT", false, "NULL");
        }

    }

    static class tbl_Acc_Account_Head
    {

        public static void CreateTable(String TableName)
        {
            ClsFunctions.CreateTableString(TableName);
            CreateTableFields(TableName);
        }

        /// <summary>
        /// AccountHead here is nvarchar(150), wider than the nvarchar(50) AccountHead in
        /// tbl_Acc_Account, so a head name of 51 to 150 characters fits this table but not that
        /// one.
        /// </summary>
        public static void CreateTableFields(String TableName)
        {
            ClsFunctions.CreateTableField(TableName, "ID", "INT", true, "NOTNULL");
            ClsFunctions.CreateTableField(TableName, "AccountHead", "nvarchar(150)", false, "NULL");
            ClsFunctions.CreateTableField(TableName, "UserID", "INT", false, "NULL");
            ClsFunctions.CreateTableField(TableName, "DateModified", "DATETIME", false, "NULL");
        }

    }

    static class tbl_Acc_Voucher
    {

        public static void CreateTable(String TableName)
        {
            ClsFunctions.CreateTableString(TableName);
            CreateTableFields(TableName);
        }

        /// <summary>
        /// Besides ID, AccountID is the only NOTNULL column, so every voucher row must name an
        /// account while every other field may be null.
        /// </summary>
        public static void CreateTableFields(String TableName)
        {
            ClsFunctions.CreateTableField(TableName, "ID", "INT", true, "NOTNULL");
            ClsFunctions.CreateTableField(TableName, "VoucherDate", "date", false, "NULL");
            ClsFunctions.CreateTableField(TableName, "AccountID", "int", false, "NOTNULL");
            ClsFunctions.CreateTableField(TableName, "PaidFor", "nvarchar(150)", false, "NULL");
            // Amount, and DrAmount and CrAmount below, are INT, so they hold whole units up to
            // 2,147,483,647; a value with a fractional part cannot be stored exactly.
            ClsFunctions.CreateTableField(TableName, "Amount", "INT", false, "NULL");
            ClsFunctions.CreateTableField(TableName, "User_ID", "INT", false, "NULL");
            ClsFunctions.CreateTableField(TableName, "DateModified", "DATETIME", false, "NULL");
            ClsFunctions.CreateTableField(TableName, "Status", "INT", false, "NULL");
            ClsFunctions.CreateTableField(TableName, "PaymentMode", "nvarchar(150)", false, "NULL");
            ClsFunctions.CreateTableField(TableName, "Remarks", "nvarchar(150)", false, "NULL");
            ClsFunctions.CreateTableField(TableName, "PaymentDetails", "nvarchar(150)", false, "NULL");
            ClsFunctions.CreateTableField(TableName, "AmountInWords", "nvarchar(150)", false, "NULL");
            ClsFunctions.CreateTableField(TableName, "SectionID", "INT", false, "NULL");
            ClsFunctions.CreateTableField(TableName, "AccountHeadID", "INT", false, "NULL");
            ClsFunctions.CreateTableField(TableName, "DrAmount", "INT", false, "NULL");
            ClsFunctions.CreateTableField(TableName, "CrAmount", "INT", false, "NULL");
            ClsFunctions.CreateTableField(TableName, "VoucherTypeID", "int", false, "NULL");
            ClsFunctions.CreateTableField(TableName, "VoucherTypeNo", "int", false, "NULL");
            ClsFunctions.CreateTableField(TableName, "PaymentModeID", "int", false, "NULL");

            // VoucherStatusId is an INT, the same type as the VoucherStatusId column that
            // tbl_Acc_Voucher_Status creates with the flag set to true.
            ClsFunctions.CreateTableField(TableName, "VoucherStatusId", "INT", false, "NULL");
            ClsFunctions.CreateTableField(TableName, "VoucherStatusRemark", "nvarchar(150)", false, "NULL");
            ClsFunctions.CreateTableField(TableName, "VoucherApprovedBy", "int", false, "NULL");
            ClsFunctions.CreateTableField(TableName, "VoucherApprovedDateTime", "datetime", false, "NULL");

            // VoucherAmountChange is nvarchar(50) text, not a numeric column, so any arithmetic on
            // it needs a conversion first.
            ClsFunctions.CreateTableField(TableName, "VoucherAmountChange", "nvarchar(50)", false, "NULL");

            
        }

    }

    static class tbl_Acc_Voucher_Status
    {

        public static void CreateTable(String TableName)
        {
            ClsFunctions.CreateTableString(TableName);
            CreateTableFields(TableName);
        }

        /// <summary>
        /// Both columns are NOTNULL, so every status row needs a name as well as its id.
        /// </summary>
        public static void CreateTableFields(String TableName)
        {


            ClsFunctions.CreateTableField(TableName, "VoucherStatusId", "INT", true, "NOTNULL");
            ClsFunctions.CreateTableField(TableName, "VoucherStatusName", "nvarchar(50)", false, "NOTNULL");
        }

    }

    static class tbl_Admission
    {

        public static void CreateTable(String TableName)
        {
            ClsFunctions.CreateTableString(TableName);
            CreateTableFields(TableName);
        }

        /// <summary>
        /// The first nine columns, admissionID through FeesHeadMasterID, are NOTNULL; every column
        /// after them is nullable.
        /// </summary>
        public static void CreateTableFields(String TableName)
        {
            ClsFunctions.CreateTableField(TableName, "admissionID", "INT", true, "NOTNULL");
            ClsFunctions.CreateTableField(TableName, "studentid", "int", false, "NOTNULL");
            ClsFunctions.CreateTableField(TableName, "courseid", "int", false, "NOTNULL");
            ClsFunctions.CreateTableField(TableName, "admissionDate", "Date", false, "NOTNULL");
            ClsFunctions.CreateTableField(TableName, "admissionyear", "nvarchar(50)", false, "NOTNULL");
            ClsFunctions.CreateTableField(TableName, "FeesTypeID", "INT", false, "NOTNULL");
            // decimal(18,2) keeps two decimal places, so 12500.50 is stored exactly, unlike the
            // decimal(18, 0) totals in other tables, which drop the fraction.
            ClsFunctions.CreateTableField(TableName, "TotalFees", "decimal(18,2)", false, "NOTNULL");
            ClsFunctions.CreateTableField(TableName, "StatusID", "int", false, "NOTNULL");
            ClsFunctions.CreateTableField(TableName, "FeesHeadMasterID", "int", false, "NOTNULL");
            ClsFunctions.CreateTableField(TableName, "PreviousCollege", "nvarchar(150)", false, "NULL");
            ClsFunctions.CreateTableField(TableName, "PreviousCollegeId", "int", false, "NULL");
            ClsFunctions.CreateTableField(TableName, "GRN", "int", false, "NULL");
            ClsFunctions.CreateTableField(TableName, "RollNumber", "INT", false, "NULL");
            ClsFunctions.CreateTableField(TableName, "DivisionID", "INT", false, "NULL");
            ClsFunctions.CreateTableField(TableName, "Adm03", "INT", false, "NULL");
            ClsFunctions.CreateTableField(TableName, "GOIStatus", "nvarchar(50)", false, "NULL");
            ClsFunctions.CreateTableField(TableName, "BankDetails", "nvarchar(150)", false, "NULL");
            // SUB1 to SUB5 are int, while SUB6 to SUB12 are nvarchar(10), so the later slots take
            // text of up to ten characters rather than numbers.
            ClsFunctions.CreateTableField(TableName, "SUB1", "int", false, "NULL");
            ClsFunctions.CreateTableField(TableName, "SUB2", "int", false, "NULL");
            ClsFunctions.CreateTableField(TableName, "SUB3", "int", false, "NULL");
            ClsFunctions.CreateTableField(TableName, "SUB4", "int", false, "NULL");
            ClsFunctions.CreateTableField(TableName, "SUB5", "int", false, "NULL");
            ClsFunctions.CreateTableField(TableName, "SUB6", "nvarchar(10)", false, "NULL");
            ClsFunctions.CreateTableField(TableName, "SUB7", "nvarchar(10)", false, "NULL");
            ClsFunctions.CreateTableField(TableName, "SUB8", "nvarchar(10)", false, "NULL");
            ClsFunctions.CreateTableField(TableName, "SUB9", "nvarchar(10)", false, "NULL");
            ClsFunctions.CreateTableField(TableName, "SUB10", "nvarchar(10)", false, "NULL");
            ClsFunctions.CreateTableField(TableName, "SUB11", "nvarchar(10)", false, "NULL");
            ClsFunctions.CreateTableField(TableName, "SUB12", "nvarchar(10)", false, "NULL");
            ClsFunctions.CreateTableField(TableName, "UserName", "nvarchar(50)", false, "NULL");
            ClsFunctions.CreateTableField(TableName, "Password", "nvarchar(50)", false, "NULL");
            ClsFunctions.CreateTableField(TableName, "SchoolBus", "nvarchar(10)", false, "NULL");
            ClsFunctions.CreateTableField(TableName, "SchoolBusRemarks", "nvarchar(50)", false, "NULL");
            ClsFunctions.CreateTableField(TableName, "Scholarship", "bit", false, "NULL");
            ClsFunctions.CreateTableField(TableName, "ScholarshipSanctioned", "bit", false, "NULL");
            ClsFunctions.CreateTableField(TableName, "ScholarshipRemarks", "nvarchar(100)", false, "NULL");
            // nvarchar(1) allows at most a single character for AdmissionType.
            ClsFunctions.CreateTableField(TableName, "AdmissionType", "nvarchar(1)", false, "NULL");
            ClsFunctions.CreateTableField(TableName, "Remarks", "nvarchar(50)", false, "NULL");
            ClsFunctions.CreateTableField(TableName, "AdmissionBy", "nvarchar(50)", false, "NULL");
            ClsFunctions.CreateTableField(TableName, "User_ID", "INT", false, "NULL");
            ClsFunctions.CreateTableField(TableName, "DateModified", "DATETIME", false, "NULL");
            ClsFunctions.CreateTableField(TableName, "SubjectList", "nvarchar(500)", false, "NULL");

            // These seven trailing columns are all nullable, and the text ones use varchar rather
            // than the nvarchar used for most other text in this table.
            ClsFunctions.CreateTableField(TableName, "CreatedBy", "int", false, "NULL");
            ClsFunctions.CreateTableField(TableName, "CreatedOn", "datetime", false, "NULL");
            ClsFunctions.CreateTableField(TableName, "LastModifiedBy", "int", false, "NULL");
            ClsFunctions.CreateTableField(TableName, "LastModifiedOn", "datetime", false, "NULL");
            ClsFunctions.CreateTableField(TableName, "SystemName", "varchar(100)", false, "NULL");
            ClsFunctions.CreateTableField(TableName, "SystemMacAddress", "varchar(100)", false, "NULL");
            ClsFunctions.CreateTableField(TableName, "ChangeNotes", "varchar(100)", false, "NULL");
        }

    }
    /// <summary>
    /// Like Log_Error this class is not static, but it too has only static methods.
    /// </summary>
    class tbl_AdmissionSup
    {

        public static void CreateTable(String TableName)
        {
            ClsFunctions.CreateTableString(TableName);
            CreateTableFields(TableName);
        }

        /// <summary>
        /// Only AdmissionSupID is NOTNULL; the name and contact columns may be null.
        /// </summary>
        public static void CreateTableFields(String TableName)
        {
            ClsFunctions.CreateTableField(TableName, "AdmissionSupID", "INT", true, "NOTNULL");
            ClsFunctions.CreateTableField(TableName, "AdmissionSupName", "nvarchar(50)", false, "NULL");
            ClsFunctions.CreateTableField(TableName, "AdmissionSupContact", "nvarchar(50)", false, "NULL");
        }


    }

    static class tbl_Admission_SubjectOLD
    {

        public static void CreateTable(String TableName)
        {
        }

        public static void CreateTableFields(String TableName)
        {
        }

    }

    static class tbl_Admission_Subjects
    {

        public static void CreateTable(String TableName)
        {
            ClsFunctions.CreateTableString(TableName);
            CreateTableFields(TableName);
        }

        /// <summary>
        /// No column gets the true flag and all four are nullable, so nothing in this definition
        /// sets one column apart; admissionID, studentid and SubjectID are plain INT values.
        /// </summary>
        public static void CreateTableFields(String TableName)
        {
            ClsFunctions.CreateTableField(TableName, "admissionID", "INT", false, "NULL");
            ClsFunctions.CreateTableField(TableName, "studentid", "int", false, "NULL");
            ClsFunctions.CreateTableField(TableName, "SubjectID", "int", false, "NULL");
            // Selected is a bit column, so it holds 0, 1 or null.
            ClsFunctions.CreateTableField(TableName, "Selected", "bit", false, "NULL");
        }

    }
    static class tbl_AttendanceMaster
    {

        public static void CreateTable(String TableName)
        {
            ClsFunctions.CreateTableString(TableName);
            CreateTableFields(TableName);
        }

        /// <summary>
        /// The seven leading columns are all NOTNULL; the day columns and counters after them are
        /// nullable.
        /// </summary>
        public static void CreateTableFields(String TableName)
        {
            ClsFunctions.CreateTableField(TableName, "ID", "INT", true, "NOTNULL");
            ClsFunctions.CreateTableField(TableName, "AttendanceDate", "Date", false, "NOTNULL");
            // AcademicYear here allows only nine characters, while tbl_AcademicYear allows 50, so
            // a year label longer than nine characters fits there but is too long here.
            ClsFunctions.CreateTableField(TableName, "AcademicYear", "nvarchar(9)", false, "NOTNULL");
            ClsFunctions.CreateTableField(TableName, "admissionID", "int", false, "NOTNULL");
            ClsFunctions.CreateTableField(TableName, "courseid", "int", false, "NOTNULL");
            ClsFunctions.CreateTableField(TableName, "studentID", "INT", false, "NOTNULL");
            ClsFunctions.CreateTableField(TableName, "RollNumber", "INT", false, "NOTNULL");


            // Creates 31 columns: i runs from 1 to 31 inclusive, so i = 1 gives "D1" and i = 31
            // gives "D31". Each one is nvarchar(2) and nullable.
            for (int i = 1; i <= 31; i = i + 1)
            {
                ClsFunctions.CreateTableField(TableName, "D" + i.ToString(), "nvarchar(2)", false, "NULL");
            }

            // These calls come after the loop, so GENERATED and the four INT counters CP, CA, CH
            // and CN are requested after all 31 D columns.
            ClsFunctions.CreateTableField(TableName, "GENERATED", "nvarchar(1)", false, "NULL");
            ClsFunctions.CreateTableField(TableName, "CP", "INT", false, "NULL");
            ClsFunctions.CreateTableField(TableName, "CA", "INT", false, "NULL");
            ClsFunctions.CreateTableField(TableName, "CH", "INT", false, "NULL");
            ClsFunctions.CreateTableField(TableName, "CN", "INT", false, "NULL");
            ClsFunctions.CreateTableField(TableName, "SubjectID", "INT", false, "NULL");
        }

    }

    static class tbl_Bank
    {

        public static void CreateTable(String TableName)
        {
            ClsFunctions.CreateTableString(TableName);
            CreateTableFields(TableName);
        }

        /// <summary>
        /// Both columns are NOTNULL, so a bank row cannot be stored without a name.
        /// </summary>
        public static void CreateTableFields(String TableName)
        {
            ClsFunctions.CreateTableField(TableName, "BankID", "INT", true, "NOTNULL");
            ClsFunctions.CreateTableField(TableName, "BankName", "nvarchar(100)", false, "NOTNULL");
        }

    }

    static class tbl_Buses
    {

        public static void CreateTable(String TableName)
        {
            ClsFunctions.CreateTableString(TableName);
            CreateTableFields(TableName);
        }

        /// <summary>
        /// Apart from BusID every column is nullable; the driver, conductor, owner and route ids
        /// are plain int columns that other tables' ids can be stored in.
        /// </summary>
        public static void CreateTableFields(String TableName)
        {
            ClsFunctions.CreateTableField(TableName, "BusID", "INT", true, "NOTNULL");
            ClsFunctions.CreateTableField(TableName, "BusNumber", "nvarchar(50)", false, "NULL");
            ClsFunctions.CreateTableField(TableName, "BusType", "nvarchar(50)", false, "NULL");
            ClsFunctions.CreateTableField(TableName, "Make", "nvarchar(50)", false, "NULL");
            ClsFunctions.CreateTableField(TableName, "Model", "nvarchar(50)", false, "NULL");
            ClsFunctions.CreateTableField(TableName, "EnggNo", "nvarchar(50)", false, "NULL");
            ClsFunctions.CreateTableField(TableName, "FuelType", "nvarchar(50)", false, "NULL");
            ClsFunctions.CreateTableField(TableName, "Remarks", "nvarchar(50)", false, "NULL");
            ClsFunctions.CreateTableField(TableName, "BusCapacity", "int", false, "NULL");
            ClsFunctions.CreateTableField(TableName, "User_ID", "int", false, "NULL");
            ClsFunctions.CreateTableField(TableName, "DateModified", "datetime", false, "NULL");
            ClsFunctions.CreateTableField(TableName, "BusDriverID", "int", false, "NULL");
            ClsFunctions.CreateTableField(TableName, "BusConductorID", "int", false, "NULL");
            ClsFunctions.CreateTableField(TableName, "BusOwnerID", "int", false, "NULL");

            ClsFunctions.CreateTableField(TableName, "BusRouteID", "int", false, "NULL");


            
        }

    }

    static class tbl_BusFacility
    {

        public static void CreateTable(String TableName)
        {
            ClsFunctions.CreateTableString(TableName);
            CreateTableFields(TableName);
        }

        /// <summary>
        /// ID and AdmissionID are NOTNULL, so each row must point at an admission; all other
        /// columns may be left null.
        /// </summary>
        public static void CreateTableFields(String TableName)
        {
            ClsFunctions.CreateTableField(TableName, "ID", "INT", true, "NOTNULL");
            ClsFunctions.CreateTableField(TableName, "AdmissionID", "INT", false, "NOTNULL");
            ClsFunctions.CreateTableField(TableName, "RouteID", "INT", false, "NULL");
            ClsFunctions.CreateTableField(TableName, "PickupRouteID", "int", false, "NULL");
            // TotalAmount and MonthlyPay are int, holding whole amounts only.
            ClsFunctions.CreateTableField(TableName, "TotalAmount", "int", false, "NULL");
            ClsFunctions.CreateTableField(TableName, "MonthlyPay", "int", false, "NULL");
            ClsFunctions.CreateTableField(TableName, "TravelTypeID", "int", false, "NULL");
            ClsFunctions.CreateTableField(TableName, "Remarks", "nvarchar(100)", false, "NULL");
            ClsFunctions.CreateTableField(TableName, "User_ID", "int", false, "NULL");
            ClsFunctions.CreateTableField(TableName, "DateModified", "datetime", false, "NULL");
            ClsFunctions.CreateTableField(TableName, "Status", "int", false, "NULL");
            ClsFunctions.CreateTableField(TableName, "StudentID", "int", false, "NULL");
            ClsFunctions.CreateTableField(TableName, "AdmissionYear", "nvarchar(50)", false, "NULL");
            ClsFunctions.CreateTableField(TableName, "CourseID", "int", false, "NULL");
            ClsFunctions.CreateTableField(TableName, "BusFacilityID", "INT", false, "NULL");

        }

    }
    static class tbl_BusOwner
    {

        public static void CreateTable(String TableName)
        {
            ClsFunctions.CreateTableString(TableName);
            CreateTableFields(TableName);
        }

        /// <summary>
        /// Unlike most tables here, OwnerName, OwnerContact, User_ID and DateModified are NOTNULL,
        /// which leaves BusOwnerTypeID as the only nullable column.
        /// </summary>
        public static void CreateTableFields(String TableName)
        {

            // The type is written as lowercase int where other tables pass INT; SQL Server type
            // names ignore case, so both give the same column type.
            ClsFunctions.CreateTableField(TableName, "OwnerID", "int", true, "NOTNULL");
            ClsFunctions.CreateTableField(TableName, "BusOwnerTypeID", "int", false, "NULL");
            ClsFunctions.CreateTableField(TableName, "OwnerName", "nvarchar(50)", false, "NOTNULL");
            ClsFunctions.CreateTableField(TableName, "OwnerContact", "nvarchar(50)", false, "NOTNULL");
            ClsFunctions.CreateTableField(TableName, "User_ID", "int", false, "NOTNULL");
            ClsFunctions.CreateTableField(TableName, "DateModified", "datetime", false, "NOTNULL");
        }

    }

    static class tbl_Bus_TravelType
    {

        public static void CreateTable(String TableName)
        {
            ClsFunctions.CreateTableString(TableName);
            CreateTableFields(TableName);
        }

        /// <summary>
        /// Only the id is NOTNULL; TravelType may be null.
        /// </summary>
        public static void CreateTableFields(String TableName)
        {
            ClsFunctions.CreateTableField(TableName, "TravelTypeID", "INT", true, "NOTNULL");
            ClsFunctions.CreateTableField(TableName, "TravelType", "nvarchar(50)", false, "NULL");
        }

    }

    static class tbl_Caste
    {

        public static void CreateTable(String TableName)
        {
            ClsFunctions.CreateTableString(TableName);
            CreateTableFields(TableName);
        }

        /// <summary>
        /// Casteid is the only NOTNULL column; the code, description, User_ID and DateModified may
        /// be null.
        /// </summary>
        public static void CreateTableFields(String TableName)
        {
            ClsFunctions.CreateTableField(TableName, "Casteid", "INT", true, "NOTNULL");
            ClsFunctions.CreateTableField(TableName, "CasteCode", "nvarchar(50)", false, "NULL");
            ClsFunctions.CreateTableField(TableName, "Description", "nvarchar(50)", false, "NULL");
            ClsFunctions.CreateTableField(TableName, "User_ID", "int", false, "NULL");
            ClsFunctions.CreateTableField(TableName, "DateModified", "datetime", false, "NULL");
        }

    }

    static class tbl_Category
    {

        public static void CreateTable(String TableName)
        {
            ClsFunctions.CreateTableString(TableName);
            CreateTableFields(TableName);
        }

        /// <summary>
        /// Same shape as tbl_Caste: only categoryid is NOTNULL and it is the column passed true as
        /// the flag.
        /// </summary>
        public static void CreateTableFields(String TableName)
        {
            ClsFunctions.CreateTableField(TableName, "categoryid", "INT", true, "NOTNULL");
            ClsFunctions.CreateTableField(TableName, "categorycode", "nvarchar(50)", false, "NULL");
            ClsFunctions.CreateTableField(TableName, "description", "nvarchar(50)", false, "NULL");
            ClsFunctions.CreateTableField(TableName, "User_ID", "int", false, "NULL");
            ClsFunctions.CreateTableField(TableName, "DateModified", "datetime", false, "NULL");
        }


    }

    static class tbl_Certificate
    {

        public static void CreateTable(String TableName)
        {
            ClsFunctions.CreateTableString(TableName);
            CreateTableFields(TableName);
        }

        /// <summary>
        /// AMOUNT is decimal(18,0), so fractional amounts are rounded to whole numbers when stored,
        /// e.g. 99.50 becomes 100.
        /// </summary>
        public static void CreateTableFields(String TableName)
        {
            ClsFunctions.CreateTableField(TableName, "ID", "INT", true, "NOTNULL");
            ClsFunctions.CreateTableField(TableName, "CERTIFICATENAME", "nvarchar(50)", false, "NULL");
            ClsFunctions.CreateTableField(TableName, "AMOUNT", "decimal(18,0)", false, "NULL");
        }

    }

}
