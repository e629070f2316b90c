/*
 * Reads the current client's settings row from an online SQL Server and checks whether that server
 * can be reached. It also opens the main window's module forms from its menus, runs two
 * maintenance actions, and disposes the designer components. Online data goes from the connection
 * string in Statics into a query filtered by Statics.CLIENTID, and each column is copied back into
 * Statics.Server_* fields that the rest of the program shares. Nearly every menu handler creates a
 * new form and shows it with ShowDialog, which blocks the parent until the child closes. The
 * software-update and backend-update handlers both end by calling Functions.QuitApplicationYes,
 * and a timer handler makes the validity label blink.
 */
#region Using Directives

using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Resources;

using ClsFunctions = CMS.DBCreate.Classes.ClsFunctions;

#endregion

namespace CMS
{
    public partial class MDIParent : System.Windows.Forms.Form
    {
        #region SqlConnections

        /// <summary>
        /// Copies every column of the matching row into Statics.Server_* fields, which act as
        /// process-wide state. If several rows match, each pass of the loop overwrites the fields,
        /// so the last row read wins. If no row matches, the fields keep whatever values they had
        /// before. Any failure is caught below and only its message is shown, so the fields can be
        /// left partly updated, for example when a later column is NULL and its conversion throws.
        /// </summary>
        private void GetDataFromOnlineServer()
        {

            // Read once into a local so the same string is used for the whole query, even if
            // Statics changes meanwhile.
            string OnlineServerConnectionString = Statics.OnlineServer_ConnectionString;
            try
            {
                // The using block closes and releases the connection when the block ends,
                // including when an exception propagates to the catch below.
                using (System.Data.SqlClient.SqlConnection cnn = new System.Data.SqlClient.SqlConnection(OnlineServerConnectionString))
                {

                    System.Data.SqlClient.SqlCommand cmd = new System.Data.SqlClient.SqlCommand() { Connection = cnn };
                    // The connection must be open before ExecuteReader runs; the command only
                    // takes its text and parameter after this point.
                    cnn.Open();
                    cmd.CommandText = @"Select * From tbl_Client_Data_Academics Where CLIENTID=@CLIENTID";
                    // The ?? fallback passes an empty string instead of null. With AddWithValue, a
                    // null value leaves the parameter unsupplied and the query fails. An empty
                    // string simply matches no client.
                    cmd.Parameters.AddWithValue("@CLIENTID", Convert.ToString(Statics.CLIENTID) ?? string.Empty);

                    System.Data.SqlClient.SqlDataReader dbReader;
                    dbReader = cmd.ExecuteReader();
                    while (dbReader.Read())
                    {
                        // Convert.ToInt32, ToDateTime and ToBoolean throw on DBNull, while
                        // Convert.ToString turns DBNull into an empty string. So a NULL in ID,
                        // User_ID, Lang, DateModified or any mnu* column stops the copy at that
                        // column. A NULL in a text column is stored as "".
                        Statics.Server_Id = Convert.ToInt32(dbReader["ID"]);
                        Statics.Server_SansthaName = Convert.ToString(dbReader["SansthaName"]);
                        Statics.Server_CollegeName = Convert.ToString(dbReader["CollegeName"]);
                        Statics.Server_CollegeAddress = Convert.ToString(dbReader["CollegeAddress"]);
                        Statics.Server_User_ID = Convert.ToInt32(dbReader["User_ID"]);
                        Statics.Server_DateModified = Convert.ToDateTime(dbReader["DateModified"]);
                        Statics.Server_UDISE = Convert.ToString(dbReader["UDISE"]);
                        Statics.Server_INDEXNUMBER = Convert.ToString(dbReader["INDEXNUMBER"]);
                        Statics.Server_Lang = Convert.ToInt32(dbReader["Lang"]);
                        Statics.Server_Validity = Convert.ToString(dbReader["Validity"]);
                        Statics.Server_CLIENTID = Convert.ToString(dbReader["CLIENTID"]);
                        // These five columns are read as booleans, so a SQL bit column maps
                        // straight to true or false. The fields keep their column names, mnu
                        // prefix included.
                        Statics.Server_mnuAccountsMenu = Convert.ToBoolean(dbReader["mnuAccountsMenu"]);
                        Statics.Server_mnuLibrary = Convert.ToBoolean(dbReader["mnuLibrary"]);
                        Statics.Server_mnuTC = Convert.ToBoolean(dbReader["mnuTC"]);
                        Statics.Server_mnuSQLExecute = Convert.ToBoolean(dbReader["mnuSQLExecute"]);
                        Statics.Server_mnuCollegeInformation = Convert.ToBoolean(dbReader["mnuCollegeInformation"]);
                        Statics.Server_ServerID = Convert.ToString(dbReader["ServerID"]);
                        Statics.Server_ServerDetails = Convert.ToString(dbReader["ServerDetails"]);
                        Statics.Server_RefererName = Convert.ToString(dbReader["RefererName"]);
                        Statics.Server_RefererMobile = Convert.ToString(dbReader["RefererMobile"]);
                        Statics.Server_RefererEmail = Convert.ToString(dbReader["RefererEmail"]);
                        Statics.Server_EmailID = Convert.ToString(dbReader["EmailID"]);
                        Statics.Server_MobileNumber = Convert.ToString(dbReader["MobileNumber"]);
                    }
                    cnn.Dispose();
                }
            }
            catch (System.Exception ex)
            {
                // Only the exception message is shown. The method then returns normally, so
                // callers cannot tell a failed load from a successful one except by the state left
                // in Statics.
                System.Windows.Forms.MessageBox.Show(ex.Message.ToString());
            }
        }
        /// <summary>
        /// Probes reachability by opening and immediately releasing a connection. Only SqlException
        /// is turned into false. Other exceptions, such as ArgumentException from a badly formed
        /// connection string, still reach the caller.
        /// </summary>
        private static bool IsOnlineServerConnectedNew()
        {
            string OnlineServerConnectionString = Statics.OnlineServer_ConnectionString;


            using (System.Data.SqlClient.SqlConnection cnn = new System.Data.SqlClient.SqlConnection(OnlineServerConnectionString))
            {
                try
                {
                    cnn.Open();
                    // Returning from inside the using block still disposes the connection, so a
                    // successful probe leaves nothing open.
                    return true;
                }
                catch (System.Data.SqlClient.SqlException)
                {
                    // Login failures, unreachable hosts and timeouts all raise SqlException and
                    // are reported the same way, as false.
                    return false;
                }
            }
        }

        #endregion

        /// <summary>
        /// Like most handlers in this class, it builds a fresh form on each click and shows it
        /// modally. No instance is reused, so each opening starts with the form's initial state.
        /// </summary>
        private void mnuManual_Caste_Click(object sender, EventArgs e)
        {
            CMS.Z_MANUALTC.frm_ManualTC_Caste frm = new CMS.Z_MANUALTC.frm_ManualTC_Caste();
            frm.ShowDialog();
        }

        private void mnuManual_Course_Click(object sender, EventArgs e)
        {
            CMS.Z_MANUALTC.frm_ManualTC_Course frm = new CMS.Z_MANUALTC.frm_ManualTC_Course();
            frm.ShowDialog();
        }

        private void mnuManual_Sections_Click(object sender, EventArgs e)
        {
            CMS.Z_MANUALTC.frm_ManualTC_Sections frm = new CMS.Z_MANUALTC.frm_ManualTC_Sections();
            frm.ShowDialog();
        }

        private void mnuManual_Subjects_Click(object sender, EventArgs e)
        {
            CMS.Z_MANUALTC.frm_ManualTC_Subject frm = new CMS.Z_MANUALTC.frm_ManualTC_Subject();
            frm.ShowDialog();
        }

        private void mnuManual_TCGenerate_Click(object sender, EventArgs e)
        {
            CMS.Z_MANUALTC.frm_ManualTC_StudentData frm = new CMS.Z_MANUALTC.frm_ManualTC_StudentData();
            frm.ShowDialog();
        }

        private void mnuManualTCReport_Click(object sender, EventArgs e)
        {
        }

        private void mnuEditTCDetails_Click(object sender, EventArgs e)
        {
            CMS.Z_MANUALTC.frm_ManualTC_Report frm = new CMS.Z_MANUALTC.frm_ManualTC_Report();
            frm.ShowDialog();
        }

        private void mnuCreateDuplicateTC_Click(object sender, EventArgs e)
        {
            CMS.Z_MANUALTC.frm_ManualTC_DuplicateTC frm = new CMS.Z_MANUALTC.frm_ManualTC_DuplicateTC();
            // The window state is set before ShowDialog, so the duplicate-TC form opens maximized
            // from its first paint.
            frm.WindowState = FormWindowState.Maximized;
            frm.ShowDialog();
            
        }


        private void mnuManualBonafide_Click(object sender, EventArgs e)
        {
            CMS.Certificate.ManualBonafide.Frm_BonafiedCertificate frm = new CMS.Certificate.ManualBonafide.Frm_BonafiedCertificate();
            frm.ShowDialog();
        }

        private void mnuDataEntryStudent_Click(object sender, EventArgs e)
        {
            CMS.DATA_ENTRY.Frm_DataEntry_Student frm = new CMS.DATA_ENTRY.Frm_DataEntry_Student();
            frm.ShowDialog();
        }

        private void mnuAdmissionToNextYear_Click(object sender, EventArgs e)
        {
            CMS.DATA_ENTRY.Frm_AdmissionToNextYear frm = new CMS.DATA_ENTRY.Frm_AdmissionToNextYear();
            frm.ShowDialog();
        }

        

        private void toolStripStatusLabel3_Click_1(object sender, EventArgs e)
        {

        }

        private void mnuSMSAdmissionFeesBalance_Click(object sender, EventArgs e)
        {
            CMS.SMS.FrmAdmissionFeesBalance frm = new CMS.SMS.FrmAdmissionFeesBalance();
            frm.ShowDialog();
        }

        private void mnuStaffType_Click(object sender, EventArgs e)
        {
            CMS.Staff.frmStaffType frm = new CMS.Staff.frmStaffType();
            frm.ShowDialog();
        }

        private void mnuStaffName_Click(object sender, EventArgs e)
        {
            CMS.Staff.frmStaff frm = new CMS.Staff.frmStaff();
            frm.ShowDialog();
        }

        private void mnuStaffSMS_Click(object sender, EventArgs e)
        {
            CMS.SMS.FrmStaffSMS frm = new CMS.SMS.FrmStaffSMS();
            frm.ShowDialog();

        }

        private void busEntryToolStripMenuItem_Click_1(object sender, EventArgs e)
        {

        }

        private void busOwnerToolStripMenuItem_Click(object sender, EventArgs e)
        {

        }

        private void mnuBuses_Click(object sender, EventArgs e)
        {
            CMS.School_Bus.frmSchoolBuses frm = new CMS.School_Bus.frmSchoolBuses();
            frm.ShowDialog();
        }

        private void mnuStudentEnrollment_Click(object sender, EventArgs e)
        {
            CMS.School_Bus.FrmSchoolBusEnrollment frm = new CMS.School_Bus.FrmSchoolBusEnrollment();
            frm.ShowDialog();
        }

        private void mnuSchoolBusFeesHead_Click(object sender, EventArgs e)
        {
            CMS.School_Bus.Frm_SchoolBus_Fees_Head frm = new CMS.School_Bus.Frm_SchoolBus_Fees_Head();
            frm.ShowDialog();
        }

        private void mnuSchoolBusFeesInstallment_Click(object sender, EventArgs e)
        {
            CMS.School_Bus.FrmSchoolBusFeesInstallment frm = new CMS.School_Bus.FrmSchoolBusFeesInstallment();
            frm.ShowDialog();
        }

        private void toolStripMenuItem7_Click(object sender, EventArgs e)
        {

        }

        private void mnuAdmissionSup_Click(object sender, EventArgs e)
        {

        }

        private void mnuAdmissionSupplierUpdate_Click(object sender, EventArgs e)
        {
            Frm_Admission_Sup frm = new Frm_Admission_Sup();
            frm.ShowDialog();
        }

        private void mnuUserLog_Click(object sender, EventArgs e)
        {
            CMS.UserLog.FrmUserLog frm = new CMS.UserLog.FrmUserLog();
            frm.ShowDialog();
        }


        private void label3_Click(object sender, EventArgs e)
        {

        }

        private void label2_Click(object sender, EventArgs e)
        {

        }

        private void cmdMasterUtility_Click(object sender, EventArgs e)
        {
            // Both statics are assigned before the prompt form is created. Whatever the prompt
            // reads from them is therefore already in place at construction and at ShowDialog.
            CMS.Statics.PasswordPrompt_FormName = "MasterUtility";
            CMS.Statics.PasswordPrompt_Message = "Enter Password";
            CMS.UtilityForm.PasswordPrompt frm = new CMS.UtilityForm.PasswordPrompt();
            frm.ShowDialog();
        }

        private void cmdTermsandcondition_Click(object sender, EventArgs e)
        {
            CMS.TermsAndCondition.Frm_TermsAndConditions frm = new TermsAndCondition.Frm_TermsAndConditions();
            frm.ShowDialog();
        }



        private void mnuManualReligion_Click(object sender, EventArgs e)
        {

        }

        private void mnuManual_TCType_Click(object sender, EventArgs e)
        {

        }

        private void mnuManual_Click(object sender, EventArgs e)
        {

        }

        private void mnuChangeLog_Click(object sender, EventArgs e)
        {
            CMS.ChangeLog.Frm_ChangeLog frm = new CMS.ChangeLog.Frm_ChangeLog();
            frm.ShowDialog();
        }


        /// <summary>
        /// Alternates the label between White and Red on each tick. Color equality also compares
        /// the known-colour identity, so a back colour set by Color.FromArgb(255, 255, 255) is not
        /// equal to Color.White. In that case, and for any other colour, neither branch runs and
        /// the label stops blinking.
        /// </summary>
        private void timervalidityBlink_Tick(object sender, EventArgs e)
        {
            
            if (toolStripValidUpto.BackColor == System.Drawing.Color.White)
            {
                toolStripValidUpto.BackColor = System.Drawing.Color.Red;
            }
            else if (toolStripValidUpto.BackColor == System.Drawing.Color.Red)
            {
                toolStripValidUpto.BackColor = System.Drawing.Color.White;
            }
        }

        private void toolStripMenuItem15_Click(object sender, EventArgs e)
        {

        }

        private void mnuStaffSalary_Click(object sender, EventArgs e)
        {
            CMS.Staff.frmStaffSalary frm = new Staff.frmStaffSalary();
            frm.ShowDialog();
        }

        private void mnuSalaryStatement_Click(object sender, EventArgs e)
        {
            CMS.Staff.Reports.Frm_Report_Salary_Statement frm = new CMS.Staff.Reports.Frm_Report_Salary_Statement();
            frm.ShowDialog();
        }

        private void mnuSalaryModule_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Opens the same form type as mnuStaffType_Click, so two menu entries lead to one
        /// staff-type screen.
        /// </summary>
        private void staffTypeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            CMS.Staff.frmStaffType frm = new Staff.frmStaffType();
            frm.ShowDialog();
        }

        /// <summary>
        /// Opens the same form type as mnuStaffName_Click.
        /// </summary>
        private void staffToolStripMenuItem_Click(object sender, EventArgs e)
        {
            CMS.Staff.frmStaff frm = new Staff.frmStaff();
            frm.ShowDialog();
        }

        private void mnuStaffLedger_Click(object sender, EventArgs e)
        {
            CMS.Staff.Reports.Frm_StaffLedger frm = new CMS.Staff.Reports.Frm_StaffLedger();
            frm.ShowDialog();
        }

        private void mnuAccountHeadWiseReport_Click(object sender, EventArgs e)
        {
            CMS.Accounts.Print_Vouchers_HeadWise frm = new Accounts.Print_Vouchers_HeadWise();
            frm.ShowDialog();
        }

        private void toolStripTextBox1_Click(object sender, EventArgs e)
        {

        }

        private void mnuStaffBank_Click(object sender, EventArgs e)
        {
            CMS.Staff.frmStaffBank frm = new Staff.frmStaffBank();
            frm.ShowDialog();
        }

        private void mnuCreateDigitalBonafied_Click(object sender, EventArgs e)
        {
            CMS.Certificate.DigitalBonafide.Frm_Digital_Bonafied frm = new Certificate.DigitalBonafide.Frm_Digital_Bonafied();
            frm.ShowDialog();
        }

        private void mnuAdmissionFees_Yearly_Summary_Click(object sender, EventArgs e)
        {
            CMS.Reports.AdmissionFees_Yearly_Summary.Print_AdmissionFees_Yearly_Summary frm = new Reports.AdmissionFees_Yearly_Summary.Print_AdmissionFees_Yearly_Summary();
            frm.ShowDialog();
        }

        private void mnuPrintAttendanceSheet_Click(object sender, EventArgs e)
        {
            CMS.Attendance_Sheet.Frm_Attendance_Sheet frm = new Attendance_Sheet.Frm_Attendance_Sheet();
            frm.ShowDialog();
        }

        /// <summary>
        /// The salary list is a separate form from the salary entry opened by mnuStaffSalary_Click.
        /// </summary>
        private void mnuShowAllEntries_Click(object sender, EventArgs e)
        {
            CMS.Staff.frmStaffSalaryList frm = new CMS.Staff.frmStaffSalaryList();
            frm.ShowDialog();
        }

        private void mnuBillEntry_Click(object sender, EventArgs e)
        {
            CMS.Accounts.Bill.Frm_Bill_Entry frm = new CMS.Accounts.Bill.Frm_Bill_Entry();
            frm.ShowDialog();
        }

        private void mnuStudentAttendance_Click(object sender, EventArgs e)
        {
            CMS.Attendance.frmAttendanceMaster frm = new CMS.Attendance.frmAttendanceMaster();
            frm.ShowDialog();
        }

        private void mnuManual_SubCaste_Click(object sender, EventArgs e)
        {
            Z_MANUALTC.frm_ManualTC_SubCaste frm = new Z_MANUALTC.frm_ManualTC_SubCaste();
            frm.ShowDialog();
        }

        private void mnuReligion_Click(object sender, EventArgs e)
        {
            Religion.frm_Religion frm = new Religion.frm_Religion();
            frm.ShowDialog();
        }

        

        private void mnuClosing_Click(object sender, EventArgs e)
        {
            Setting.frm_Closing frm = new Setting.frm_Closing();
            frm.ShowDialog();
        }

        private void mnuMasterEntries_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Downloads an updater executable and starts it. The target path is built from
        /// Environment.CurrentDirectory, the process working directory, so the file goes wherever
        /// that directory points at the time of the click.
        /// </summary>
        private void mnuUpdateCMS_Click(object sender, EventArgs e)
        {
            string ExeFileName= Environment.CurrentDirectory + "\\CMS_Updater.exe";

            try
            {
                // File.Delete does not throw when the file is absent. The catch handles cases such
                // as a locked or protected file: its message is shown and the download still runs.
                // File.Create then overwrites the file if it exists.
                System.IO.File.Delete(ExeFileName);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }

            // Creating an FTP Request 
            System.Net.FtpWebRequest requestFTP = (System.Net.FtpWebRequest)System.Net.FtpWebRequest.Create(System.Configuration.ConfigurationManager.AppSettings["UpdateServer"] + "CMS_Updater.exe");
            // Logon Info 
            requestFTP.Credentials = new System.Net.NetworkCredential("FTP_USERNAME", "FTP_PASSWORD");
            //FTP Method 
            requestFTP.Method = System.Net.WebRequestMethods.Ftp.DownloadFile;

            // Resource For writing the file 
            using (System.IO.Stream reader = requestFTP.GetResponse().GetResponseStream())
            {
                // Stream for writing the file locally. 
                using (System.IO.Stream WriteStream = System.IO.File.Create(ExeFileName))
                {
                    // CopyTo streams the whole FTP response to disk. Both using blocks close the
                    // network and file streams before the process is started below, so the
                    // executable is fully written and released when it runs. A failure in
                    // GetResponse or File.Create is not caught here.
                    reader.CopyTo(WriteStream);
                }
            }
            MessageBox.Show("Downloader Downloaded Successfully.", "CMS", MessageBoxButtons.OK, MessageBoxIcon.Information);



            //Call Updater.
            MessageBox.Show("Need To Update Software to latest Version.", "CMS", MessageBoxButtons.OK, MessageBoxIcon.Question);
            // QuitApplicationYes is called first, and Process.Start runs only after it returns,
            // launching the file just written.
            Functions.QuitApplicationYes();
            System.Diagnostics.Process.Start(ExeFileName);
        }

        /// <summary>
        /// Runs the database maintenance steps on the UI thread. The label is moved to the form's
        /// top-left corner and sized to the form's full width and height, to cover the window while
        /// the work runs.
        /// </summary>
        private void mnuUpdateBackend_Click(object sender, EventArgs e)
        {
            lblUpdating.Visible = true;
            lblUpdating.Left = 0;
            lblUpdating.Top = 0;
            lblUpdating.Width = this.Width;
            lblUpdating.Height = this.Height;
            MessageBox.Show("Updating services.", "CMS", MessageBoxButtons.OK, MessageBoxIcon.Information);
            // The wait cursor holds because the three calls below run synchronously on the UI
            // thread, so no message is processed that would reset it.
            Cursor.Current = Cursors.WaitCursor;
            // The calls run in this order: tables are created before default rows are added, and
            // both happen before null values are cleaned out of the tables. None of the three is
            // wrapped in a try, so an exception leaves the label visible and the wait cursor set.
            ClsFunctions.CreateDatabaseTables();
            ClsFunctions.AddDefaultData();
            ClsFunctions.RemoveNullFromTables();
            Cursor.Current = Cursors.Default;
            MessageBox.Show("Update Done.Restarting Software.", "Finished", MessageBoxButtons.OK, MessageBoxIcon.Information);
            // The restart message is shown before QuitApplicationYes, so the user confirms
            // completion first.
            Functions.QuitApplicationYes();
        }

        private void mnuTransactionLog_Click(object sender, EventArgs e)
        {
            CMS.TransactionLog.FrmTransactionLog frm = new TransactionLog.FrmTransactionLog();
            frm.ShowDialog();
        }

        private void mnuNoDuesCheck_Click(object sender, EventArgs e)
        {

        }

        private void mnuMigrationCertificate_Click(object sender, EventArgs e)
        {
            CMS.TC.MIGRATION.Frm_MigrationCertificate frm = new TC.MIGRATION.Frm_MigrationCertificate();
            frm.ShowDialog();
        }

        /// <summary>
        /// The course-wise count comes from the same manual-TC namespace as the other TC forms.
        /// </summary>
        private void mnuCourseWiseTcCount_Click(object sender, EventArgs e)
        {
            CMS.Z_MANUALTC.frm_Manual_TC_Count_CourseWise frm = new CMS.Z_MANUALTC.frm_Manual_TC_Count_CourseWise();
            frm.ShowDialog();

        }

        private void toolStripMenuItem16_Click(object sender, EventArgs e)
        {

        }

        private void mnudateWiseBookIssue_Click(object sender, EventArgs e)
        {
            // The library datewise issue report is opened as a modal window, like the other menu
            // forms.
            CMS.Library.Print_Library_Datewise frm = new Library.Print_Library_Datewise();
            frm.ShowDialog();
        }
        private void mnuDonation_Click(object sender, EventArgs e)
        {

        }

        private void mnuDonationEntry_Click(object sender, EventArgs e)
        {
            CMS.Donation.frm_DonationMaster frm = new Donation.frm_DonationMaster();
            frm.ShowDialog();
        }

        private void cmdDonationReport_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Installments are entered in a form separate from the donation master opened by
        /// mnuDonationEntry_Click.
        /// </summary>
        private void mnuDonationInstallment_Click(object sender, EventArgs e)
        {
            CMS.Donation.frm_Donation_Installment frm = new Donation.frm_Donation_Installment();
            frm.ShowDialog();
            
        }

        private void mnuDonationLedger_Click(object sender, EventArgs e)
        {
            CMS.Donation.frm_DonationLedger frm = new Donation.frm_DonationLedger();
            frm.ShowDialog();
        }

        private void mnuDonationDailyReport_Click(object sender, EventArgs e)
        {
            Donation.Frm_DonationList frm = new Donation.Frm_DonationList();
            frm.ShowDialog();
        }

        private void mnuDonationBalanceListClassWise_Click(object sender, EventArgs e)
        {
            Donation.Print_DonationBalanceList frm = new Donation.Print_DonationBalanceList();
            frm.ShowDialog();
        }

        /// <summary>
        /// The standard designer disposal pattern. The components container, when present, is
        /// disposed only on an explicit Dispose, because disposing is false during finalization.
        /// base.Dispose always runs so the form's own handle and controls are released.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
