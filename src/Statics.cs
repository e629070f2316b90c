using System;
using System.Configuration;
using System.Data.SqlClient;

namespace CMS
{
    /// <summary>
    /// Values shared by every screen for the session: the logged-in user, the college and its
    /// settings (filled at login), the New/Edit flags that screens hand to each other, and the
    /// copies of the online server's client record.
    /// </summary>
    public static class Statics
    {
        // Logged-in user (tbl_Login) and counter (tbl_Counter).
        public static int UserID;
        public static string UserName = "";
        public static string FullName = "";
        public static string UserType = "";
        public static int CounterID;
        public static string CounterName = "";
        public static string SystemName = Environment.MachineName;
        public static string SystemMacAddress = "";

        // College (tbl_College), default academic year (tbl_AcademicYear) and language.
        public static string College_Name_G = "";
        public static string CLIENTID = "";
        public static string Local_CLIENTID = "";
        public static string AcademicYear = "";
        public static int Lang_G = 1;
        public static string Validity_G = "";
        // The key the licence values were encrypted with is not part of this code.
        public static string EncryptKey = "";
        public static int DaysRemainingForRenewal;
        public static string ProjectName = "Academics";
        public static string OnlineServer_ConnectionString = ConfigurationManager.AppSettings["OnlineServer"];

        // Settings (tbl_Setting rows of the same name).
        public static string SyncServerOn = "";
        public static string LockEntryDate = "";
        public static string DonationModule = "";
        public static string SMSURL = "";
        public static string SMSUserID = "";
        public static string SMSAuthKey = "";
        public static string SenderID = "";
        public static string SMStemplateidAttendance = "";
        public static string waURL = "";
        public static string waType = "";
        public static string waInstanceID = "";
        public static string waAccessToken = "";
        public static string waSendToAll = "";
        public static string ReceiptFormat = "Format01";

        // Permissions kept beside the menus (LoginCredentialManager).
        public static bool mnuReprintReceipt;
        public static bool mnuVoucherApproval;
        public static string MessageNoAccess = "No Access.";
        public static int MaxNumberOfExamMonthID;
        public static int MaxNumberOfExamClassID;
        public static string PasswordPrompt_FormName = "";
        public static string PasswordPrompt_Message = "";

        // New/Edit flags and the IDs that screens hand on.
        public static string Flag_Admission_N_E = "";
        public static string Flag_Student_N_E = "";
        public static string Flag_Transaction_N_E = "";
        public static string Flag_Subject_Admission_N_E = "";
        public static string Flag_Login_N_E = "";
        public static string Flag_UserCredential_N_E = "";
        public static string Flag_FeesHeadMaster_Single_N_E = "";
        public static string Flag_TC_N_E = "";
        public static int AdmissionID;
        public static int AdmissionID_Edit;
        public static int AdmissionIDToPrint;
        public static int Student_ID_G;
        public static int Transaction_ID;
        public static int UserIDToPrint;
        public static int TcId;
        public static int GetNewIDSectionID;
        public static int GetNewIDUserID;

        // Copy of this client's record on the online server (tbl_Client_Data_Academics).
        public static int Server_Id;
        public static string Server_SansthaName, Server_CollegeName, Server_CollegeAddress, Server_UDISE, Server_INDEXNUMBER,
            Server_Validity, Server_CLIENTID, Server_ServerID, Server_ServerDetails, Server_RefererName, Server_RefererMobile,
            Server_RefererEmail, Server_EmailID, Server_MobileNumber;
        public static int Server_User_ID, Server_Lang;
        public static DateTime Server_DateModified;
        public static bool Server_mnuAccountsMenu, Server_mnuLibrary, Server_mnuTC, Server_mnuSQLExecute, Server_mnuCollegeInformation;

        /// <summary>
        /// The database server's current date and time.
        /// </summary>
        public static DateTime GetServerDate
        {
            get
            {
                using (SqlConnection Conn = new SqlConnection(ConfigurationManager.ConnectionStrings["DBX"].ConnectionString))
                using (SqlCommand Cmd = new SqlCommand("SELECT GETDATE()", Conn))
                {
                    Conn.Open();
                    return Convert.ToDateTime(Cmd.ExecuteScalar());
                }
            }
        }
    }
}
