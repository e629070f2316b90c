/*
 * Saves one user's menu permissions as a row of tbl_Login_Credential, either inserting the row or
 * updating it by User_Id. Reflection picks every public bool field. Each field's name serves as
 * both the column name and the parameter name, so a new bool field needs only a matching column.
 * User_Id is the one int field and is bound on its own.
 */
using System;
using System.Data.SqlClient;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Configuration;
namespace CMS
{
    /// <summary>
    /// One user's menu permissions: a row of tbl_Login_Credential. Each field is named as its
    /// column, so Insert writes every field under its own name.
    /// </summary>
    class ClsUserCredentials
    {
        public int User_Id;
        public bool mnuMasterEntries, mnuStudentRegistration, mnuFeesType, mnuFeesTypeHead, mnuFeesHeadMaster, mnuCaste, mnuCategory,
            mnuCourseMaster, mnuCourseExamDefinition, mnuExamFeesDefinition, mnuMiscellaneousFees, mnuAdmissionFeesDefinition,
            mnuFacultyDefinition, mnuSubject, mnuAdmissionRegisterTopMenu, mnuNewAdmission, mnuAdmissionRegister, mnuTransactions,
            mnuFeesMaster, mnuAdmissionFeesInstallment, mnuReprintReceipt, mnuOtherFees, mnuStudentReport, mnuCertificates,
            mnuTCCertificate, mnuStudentLedger, mnuUtility, mnuUserLoginMaster, mnuCollegeInformation, mnuAcademicYear, mnuMinimizeAll,
            mnuMaximizeAll, mnuReports, mnuDailyCashReportAll, mnuBusFacility, mnuStudentBusRegistration, mnuBusDriverConsductorReg,
            mnuBusEntry, mnuAdmissionEdit, mnuAssignRollNumber, mnuAssignGRN, mnuEntryCancellation, mnuTCManagement, mnuLibrary,
            mnuAccountsMenu, mnuUniversityExam, mnuSetting, mnuManualTC, mnuSchoolBusModule, DashBoardStudentSearch, mnuBillMaster,
            mnuBill, mnuPayment, mnuTC, mnuSalaryModule, mnuReligion, mnuSMS, mnuVoucherApproval, mnuDonation, mnuDonationReport;

        /// <summary>"New" inserts the user's row; any other N_E updates the row WHERE User_Id.</summary>
        public void Insert(ClsUserCredentials D, string N_E)
        {
            try
            {
                string CS = ConfigurationManager.ConnectionStrings["DBX"].ConnectionString;
                // Keeping only the bool fields leaves out User_Id, so it appears once in each
                // statement. The same array builds the column list and the parameter list, so
                // their order always agrees.
                FieldInfo[] flags = typeof(ClsUserCredentials).GetFields().Where(f => f.FieldType == typeof(bool)).ToArray();

                using (SqlConnection SqlCon = new SqlConnection(CS))
                {
                    using (SqlCommand SqlCom = new SqlCommand())
                    {
                        // Only the exact string "New" inserts; any other mode updates. An update
                        // for a User_Id that has no row changes nothing and raises no error.
                        if (N_E == "New")
                        {
                            SqlCom.CommandText = "INSERT INTO [tbl_Login_Credential] ([User_Id]," + string.Join(",", flags.Select(f => "[" + f.Name + "]"))
                                + ") VALUES (@User_Id," + string.Join(",", flags.Select(f => "@" + f.Name)) + ")";
                        }
                        else
                        {
                            SqlCom.CommandText = "UPDATE [tbl_Login_Credential] SET " + string.Join(",", flags.Select(f => "[" + f.Name + "] = @" + f.Name))
                                + " WHERE [User_Id] = @User_Id";
                        }

                        SqlCom.CommandType = CommandType.Text;
                        SqlCom.Connection = SqlCon;
                        SqlCom.Parameters.Add("@User_Id", SqlDbType.Int).Value = D.User_Id;
                        // Each flag is bound as a bit, true as 1 and false as 0, under the same
                        // name used in the SQL text.
                        foreach (FieldInfo f in flags)
                            SqlCom.Parameters.Add("@" + f.Name, SqlDbType.Bit).Value = f.GetValue(D);

                        SqlCon.Open();
                        SqlCom.ExecuteNonQuery();
                    }
                }
            }
            catch (SqlException e)
            {
                // Only SQL errors are caught and shown here. The method returns normally either
                // way, since it has no result.
                MessageBox.Show(e.Message, "error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
    }
}
