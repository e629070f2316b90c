/*
 * Holds table names as public static strings so other code can refer to a table through a field
 * instead of retyping its text. Each field's value is the same text as the field's name, so
 * ClsStatics.tbl_Bank yields "tbl_Bank". Many of these names match a class in ClsTable.cs whose
 * CreateTable takes the name as a parameter, so one of these fields can be passed in as that
 * argument. The fields are not readonly, so an assignment anywhere changes the value every later
 * reader sees. The fields are initialised when the class is first used, not through the
 * constructor.
 */
using System.Windows.Forms;
using System.Data.OleDb;



namespace CMS.DBCreate.Classes
{
    /// <summary>
    /// Every member is static, so callers read the names through the class itself and never need an
    /// instance.
    /// </summary>
    class ClsStatics
    {

        /// <summary>
        /// Empty constructor: it sets nothing, because all the names live in static fields that
        /// exist without any instance.
        /// </summary>
        public ClsStatics()
        {


        }

        /// <summary>
        /// The value has no tbl_ prefix, unlike the separate "tbl_Log_Error" field further down, so
        /// the two refer to different names; this one matches the Log_Error class in ClsTable.cs.
        /// </summary>
        public static string Log_Error = "Log_Error";
        public static string tbl_AcademicYear = "tbl_AcademicYear";
        public static string tbl_Acc_Account = "tbl_Acc_Account";
        public static string tbl_Acc_Account_Head = "tbl_Acc_Account_Head";
        public static string tbl_Acc_Voucher = "tbl_Acc_Voucher";
        public static string tbl_Admission = "tbl_Admission";
        public static string tbl_Admission_SubjectOLD = "tbl_Admission_SubjectOLD";
        public static string tbl_AdmissionSup = "tbl_AdmissionSup";
        public static string tbl_Admission_Subjects = "tbl_Admission_Subjects";
        public static string tbl_Bus_TravelType = "tbl_Bus_TravelType";
        public static string tbl_Buses = "tbl_Buses";
        public static string tbl_BusFacility = "tbl_BusFacility";
        public static string tbl_BusOwner = "tbl_BusOwner";
        public static string tbl_BusOwnerType = "tbl_BusOwnerType";
        public static string tbl_BusRoute = "tbl_BusRoute";
        public static string tbl_Caste = "tbl_Caste";
        public static string tbl_Category = "tbl_Category";
        public static string tbl_Certificate = "tbl_Certificate";
        public static string tbl_College = "tbl_College";
        public static string tbl_Counter = "tbl_Counter";
        public static string tbl_Course = "tbl_Course";
        public static string tbl_Course_Exam = "tbl_Course_Exam";
        public static string tbl_Course_Next = "tbl_Course_Next";
        public static string tbl_Division = "tbl_Division";
        public static string tbl_Exam_Marks = "tbl_Exam_Marks";
        public static string tbl_ExamMonth = "tbl_ExamMonth";
        public static string tbl_Faculty = "tbl_Faculty";
        public static string tbl_Fees_Head_Master = "tbl_Fees_Head_Master";
        public static string tbl_Fees_Type = "tbl_Fees_Type";
        public static string tbl_FeesHeadType = "tbl_FeesHeadType";
        public static string tbl_GOIStatus = "tbl_GOIStatus";
        public static string tbl_Library_Book_Category = "tbl_Library_Book_Category";
        public static string tbl_Library_Books = "tbl_Library_Books";
        public static string tbl_Library_Card = "tbl_Library_Card";
        /// <summary>
        /// The login-related names here (tbl_Login, tbl_Login_Credential and its suffixed variants,
        /// tbl_Master_Credential) are distinct strings and name separate tables.
        /// </summary>
        public static string tbl_Login = "tbl_Login";
        public static string tbl_Login_Credential = "tbl_Login_Credential";
        public static string tbl_Login_Credential2 = "tbl_Login_Credential2";
        public static string tbl_Login_Credential555 = "tbl_Login_Credential555";
        public static string tbl_Manual_Bonafied = "tbl_Manual_Bonafied";
        public static string tbl_Master_Credential = "tbl_Master_Credential";
        public static string tbl_Miscellaneous_Fees = "tbl_Miscellaneous_Fees";
        public static string tbl_Modules = "tbl_Modules";
        public static string tbl_Parameters = "tbl_Parameters";
        public static string tbl_Religion = "tbl_Religion";
        public static string tbl_Sections = "tbl_Sections";
        public static string tbl_Setting = "tbl_Setting";
        public static string tbl_Staff = "tbl_Staff";
        public static string tbl_Staff_Salary = "tbl_Staff_Salary";
        public static string tbl_Staff_Salary_Bank = "tbl_Staff_Salary_Bank";
        public static string tbl_StaffType = "tbl_StaffType";
        public static string tbl_Student = "tbl_Student";
        public static string tbl_StudentDocuments = "tbl_StudentDocuments";
        public static string tbl_StudentStatus = "tbl_StudentStatus";
        public static string tbl_SubCaste = "tbl_SubCaste";
        public static string tbl_Subject = "tbl_Subject";
        public static string tbl_System = "tbl_System";
        public static string tbl_System_Alert = "tbl_System_Alert";
        public static string tbl_System_Check = "tbl_System_Check";
        public static string tbl_TCDetails = "tbl_TCDetails";
        public static string tbl_TCStatus = "tbl_TCStatus";
        public static string tbl_Temp_Report = "tbl_Temp_Report";
        public static string tbl_TimeLime = "tbl_TimeLime";
        public static string tbl_TransactionDetail = "tbl_TransactionDetail";
        public static string tbl_TransactionMaster = "tbl_TransactionMaster";
        public static string tbl_TranType = "tbl_TranType";
        public static string tbl_University = "tbl_University";
        public static string tbl_University_Exam_Details = "tbl_University_Exam_Details";
        public static string tbl_University_Exam_Master = "tbl_University_Exam_Master";
        public static string tbl_User_Log = "tbl_User_Log";
        public static string tbl_Bank = "tbl_Bank";
        public static string tbl_State = "tbl_State";
        public static string tbl_MotherTongue = "tbl_MotherTongue";
        /// <summary>
        /// A different string from Log_Error above; code that wants the unprefixed name must use
        /// Log_Error, not this field.
        /// </summary>
        public static string tbl_Log_Error = "tbl_Log_Error";
        public static string tbl_TCMigration = "tbl_TCMigration";
        public static string tbl_Acc_Voucher_Status = "tbl_Acc_Voucher_Status";
        public static string tbl_Acc_Bill = "tbl_Acc_Bill";
        public static string tbl_Userrole = "tbl_Userrole";
        public static string tbl_Degree = "tbl_Degree";


        /// <summary>
        /// The names from here on mix prefixes: report_, Temp_ and Z_ManualTC_ as well as tbl_, so
        /// code that looks for names by the tbl_ prefix would not find these.
        /// </summary>
        public static string report_ExamFeesBalance = "report_ExamFeesBalance";
        public static string Temp_HeadWiseAmount = "Temp_HeadWiseAmount";
        /// <summary>
        /// The Z_ManualTC_ group is a separate set of names that parallels several tbl_ names
        /// (Caste, SubCaste, College, Course, Sections, Subject, Religion) without being the same
        /// strings.
        /// </summary>
        public static string Z_ManualTC_Caste = "Z_ManualTC_Caste";
        public static string Z_ManualTC_SubCaste = "Z_ManualTC_SubCaste";
        public static string Z_ManualTC_College = "Z_ManualTC_College";
        public static string Z_ManualTC_Course = "Z_ManualTC_Course";
        public static string Z_ManualTC_Log = "Z_ManualTC_Log";
        public static string Z_ManualTC_Sections = "Z_ManualTC_Sections";
        public static string Z_ManualTC_StudentData = "Z_ManualTC_StudentData";
        public static string Z_ManualTC_StudentData_Master = "Z_ManualTC_StudentData_Master";
        public static string Z_ManualTC_Subject = "Z_ManualTC_Subject";
        public static string Z_ManualTC_TCType = "Z_ManualTC_TCType";
        public static string Z_ManualTC_Religion = "Z_ManualTC_Religion";
        /// <summary>
        /// More tbl_ names follow after the prefixed group; list order has no effect on the values,
        /// since each field is set on its own.
        /// </summary>
        public static string tbl_PaymentMode = "tbl_PaymentMode";
        public static string tbl_Digital_Bonafied = "tbl_Digital_Bonafied";
        public static string tbl_Fees_Head_Master_Data = "tbl_Fees_Head_Master_Data";
        public static string tbl_AttendanceMaster = "tbl_AttendanceMaster";
        public static string tbl_TransactionLog = "tbl_TransactionLog";
        public static string tbl_PreviousCollege = "tbl_PreviousCollege";
        public static string tbl_Donation = "tbl_Donation";
        public static string tbl_DonationMaster = "tbl_DonationMaster";
        public static string tbl_DonationDetail = "tbl_DonationDetail";
        public static string tbl_Student_Registration = "tbl_Student_Registration";


    }
}
