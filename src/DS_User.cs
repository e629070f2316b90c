/*
 * Describes the per-user menu permission table: an integer User_Id followed by one bool column per
 * menu item. The column list is built in the constructor from a space-separated string of menu
 * names, each given a ':bool' suffix. Adding a permission therefore means adding its name to that
 * string. The adapter declares no Fill.
 */
using System.Linq;

namespace CMS
{
    /// <summary>
    /// The users' menu permissions (tbl_Login_Credential) as the user login master's permission
    /// grid binds them.
    /// </summary>
    public class DS_User : TypedDataSet
    {
        public tbl_UserCredentialDataTable tbl_UserCredential { get { return Table<tbl_UserCredentialDataTable>(); } }

        public class tbl_UserCredentialDataTable : TypedDataTable
        {
            /// <summary>
            /// For example, 'mnuFeesType' becomes 'mnuFeesType:bool'. Names must be separated by
            /// single spaces, because Split(' ') turns a double space into an extra empty name.
            /// </summary>
            public tbl_UserCredentialDataTable() : base("tbl_UserCredential", new[] { "User_Id:int" }.Concat(("mnuMasterEntries mnuStudentRegistration "
                + "mnuFeesType mnuFeesTypeHead mnuFeesHeadMaster mnuCategory mnuCourseMaster mnuCourseExamDefinition mnuExamFeesDefinition "
                + "mnuMiscellaneousFees mnuAdmissionFeesDefinition mnuFacultyDefinition mnuSubject mnuAdmissionRegisterTopMenu mnuNewAdmission "
                + "mnuAdmissionRegister mnuTransactions mnuFeesMaster mnuAdmissionFeesInstallment mnuReprintReceipt mnuOtherFees mnuStudentReport "
                + "mnuCertificates mnuTCCertificate mnuStudentLedger mnuUtility mnuUserLoginMaster mnuCollegeInformation mnuAcademicYear "
                + "mnuMinimizeAll mnuMaximizeAll mnuReports mnuDailyCashReportAll mnuBusFacility mnuStudentBusRegistration "
                + "mnuBusDriverConsductorReg mnuBusEntry").Split(' ').Select(c => c + ":bool")).ToArray())
            {
            }
        }
    }
}

namespace CMS.DS_UserTableAdapters
{
    /// <summary>Created by the user login master's designer; nothing fills it.</summary>
    public class tbl_UserCredentialTableAdapter : TypedTableAdapter
    {
    }
}
