/*
 * Defines a table of permission flags. CreateTable has ClsFunctions start the table through
 * CreateTableString, and CreateTableFields then adds User_Id followed by sixty bit columns, one
 * ClsFunctions.CreateTableField call per column in the order written. Every flag column is passed
 * false and "NULL", and only User_Id is passed true and "NOTNULL". Adding a flag means adding one
 * more call with the same arguments. Every flag name used by tbl_Master_Credential except
 * mnuSQLExecute also appears here.
 */
using System.Windows.Forms;
using System.Security.Cryptography;

namespace CMS.DBCreate.Classes
{
    static class tbl_Login_Credential
    {
        /// <summary>
        /// Runs the two steps in this order with the same TableName. CreateTableFields is also
        /// public and can be called on its own.
        /// </summary>
        public static void CreateTable(string TableName)
        {
            ClsFunctions.CreateTableString(TableName);
            CreateTableFields(TableName);
        }

        /// <summary>
        /// Each column after User_Id has type bit, which stores 0, 1 or NULL. Because each is
        /// passed "NULL", a flag can be left unset.
        /// </summary>
        public static void CreateTableFields(string TableName)
        {
            // The one column that is passed true and "NOTNULL". Every other column in the table is
            // nullable.
            ClsFunctions.CreateTableField(TableName, "User_Id", "INT", true, "NOTNULL");
            ClsFunctions.CreateTableField(TableName, "mnuMasterEntries", "bit", false, "NULL");
            ClsFunctions.CreateTableField(TableName, "mnuStudentRegistration", "bit", false, "NULL");
            ClsFunctions.CreateTableField(TableName, "mnuFeesType", "bit", false, "NULL");
            ClsFunctions.CreateTableField(TableName, "mnuFeesTypeHead", "bit", false, "NULL");
            ClsFunctions.CreateTableField(TableName, "mnuFeesHeadMaster", "bit", false, "NULL");
            ClsFunctions.CreateTableField(TableName, "mnuCaste", "bit", false, "NULL");
            ClsFunctions.CreateTableField(TableName, "mnuCategory", "bit", false, "NULL");
            ClsFunctions.CreateTableField(TableName, "mnuCourseMaster", "bit", false, "NULL");
            ClsFunctions.CreateTableField(TableName, "mnuCourseExamDefinition", "bit", false, "NULL");
            ClsFunctions.CreateTableField(TableName, "mnuExamFeesDefinition", "bit", false, "NULL");
            ClsFunctions.CreateTableField(TableName, "mnuMiscellaneousFees", "bit", false, "NULL");
            ClsFunctions.CreateTableField(TableName, "mnuAdmissionFeesDefinition", "bit", false, "NULL");
            ClsFunctions.CreateTableField(TableName, "mnuFacultyDefinition", "bit", false, "NULL");
            ClsFunctions.CreateTableField(TableName, "mnuSubject", "bit", false, "NULL");
            // mnuAdmissionRegisterTopMenu and mnuAdmissionRegister are separate columns, so each
            // one is set on its own.
            ClsFunctions.CreateTableField(TableName, "mnuAdmissionRegisterTopMenu", "bit", false, "NULL");
            ClsFunctions.CreateTableField(TableName, "mnuNewAdmission", "bit", false, "NULL");
            ClsFunctions.CreateTableField(TableName, "mnuAdmissionRegister", "bit", false, "NULL");
            ClsFunctions.CreateTableField(TableName, "mnuTransactions", "bit", false, "NULL");
            ClsFunctions.CreateTableField(TableName, "mnuFeesMaster", "bit", false, "NULL");
            ClsFunctions.CreateTableField(TableName, "mnuAdmissionFeesInstallment", "bit", false, "NULL");
            ClsFunctions.CreateTableField(TableName, "mnuReprintReceipt", "bit", false, "NULL");
            ClsFunctions.CreateTableField(TableName, "mnuOtherFees", "bit", false, "NULL");
            ClsFunctions.CreateTableField(TableName, "mnuStudentReport", "bit", false, "NULL");
            ClsFunctions.CreateTableField(TableName, "mnuCertificates", "bit", false, "NULL");
            // mnuTCCertificate, mnuTCManagement, mnuManualTC and mnuTC are four distinct columns.
            // Setting one does not affect the others.
            ClsFunctions.CreateTableField(TableName, "mnuTCCertificate", "bit", false, "NULL");
            ClsFunctions.CreateTableField(TableName, "mnuStudentLedger", "bit", false, "NULL");
            ClsFunctions.CreateTableField(TableName, "mnuUtility", "bit", false, "NULL");
            ClsFunctions.CreateTableField(TableName, "mnuUserLoginMaster", "bit", false, "NULL");
            ClsFunctions.CreateTableField(TableName, "mnuCollegeInformation", "bit", false, "NULL");
            ClsFunctions.CreateTableField(TableName, "mnuAcademicYear", "bit", false, "NULL");
            // mnuMinimizeAll and mnuMaximizeAll are stored as bit flags, the same way as the
            // module flags around them.
            ClsFunctions.CreateTableField(TableName, "mnuMinimizeAll", "bit", false, "NULL");
            ClsFunctions.CreateTableField(TableName, "mnuMaximizeAll", "bit", false, "NULL");
            ClsFunctions.CreateTableField(TableName, "mnuReports", "bit", false, "NULL");
            ClsFunctions.CreateTableField(TableName, "mnuDailyCashReportAll", "bit", false, "NULL");
            ClsFunctions.CreateTableField(TableName, "mnuBusFacility", "bit", false, "NULL");
            ClsFunctions.CreateTableField(TableName, "mnuStudentBusRegistration", "bit", false, "NULL");
            ClsFunctions.CreateTableField(TableName, "mnuBusDriverConsductorReg", "bit", false, "NULL");
            ClsFunctions.CreateTableField(TableName, "mnuBusEntry", "bit", false, "NULL");
            ClsFunctions.CreateTableField(TableName, "mnuAdmissionEdit", "bit", false, "NULL");
            ClsFunctions.CreateTableField(TableName, "mnuAssignRollNumber", "bit", false, "NULL");
            ClsFunctions.CreateTableField(TableName, "mnuAssignGRN", "bit", false, "NULL");
            ClsFunctions.CreateTableField(TableName, "mnuEntryCancellation", "bit", false, "NULL");
            ClsFunctions.CreateTableField(TableName, "mnuTCManagement", "bit", false, "NULL");
            ClsFunctions.CreateTableField(TableName, "mnuLibrary", "bit", false, "NULL");
            // mnuAccountsMenu, mnuLibrary, mnuTC and mnuCollegeInformation are also created in
            // tbl_Master_Credential with the same type and nullability.
            ClsFunctions.CreateTableField(TableName, "mnuAccountsMenu", "bit", false, "NULL");
            ClsFunctions.CreateTableField(TableName, "mnuUniversityExam", "bit", false, "NULL");
            ClsFunctions.CreateTableField(TableName, "mnuSetting", "bit", false, "NULL");
            ClsFunctions.CreateTableField(TableName, "mnuManualTC", "bit", false, "NULL");
            ClsFunctions.CreateTableField(TableName, "mnuSchoolBusModule", "bit", false, "NULL");
            // DashBoardStudentSearch has no mnu prefix but is declared exactly like the other
            // flags, as a nullable bit.
            ClsFunctions.CreateTableField(TableName, "DashBoardStudentSearch", "bit", false, "NULL");
            ClsFunctions.CreateTableField(TableName, "mnuBillMaster", "bit", false, "NULL");
            ClsFunctions.CreateTableField(TableName, "mnuBill", "bit", false, "NULL");
            ClsFunctions.CreateTableField(TableName, "mnuPayment", "bit", false, "NULL");
            ClsFunctions.CreateTableField(TableName, "mnuTC", "bit", false, "NULL");
            ClsFunctions.CreateTableField(TableName, "mnuSalaryModule", "bit", false, "NULL");
            ClsFunctions.CreateTableField(TableName, "mnuReligion", "bit", false, "NULL");
            ClsFunctions.CreateTableField(TableName, "mnuSMS", "bit", false, "NULL");
            ClsFunctions.CreateTableField(TableName, "mnuVoucherApproval", "bit", false, "NULL");
            ClsFunctions.CreateTableField(TableName, "mnuDonation", "bit", false, "NULL");
            // This is the last call, so a flag appended after it ends up last in the column order
            // that ClsFunctions receives.
            ClsFunctions.CreateTableField(TableName, "mnuDonationReport", "bit", false, "NULL");
        }
    }
}
