/*
 * Main MDI window of the application. On load it sets each menu's visibility from the user's row
 * in tbl_Login_Credential and fills the title and status strip from values held in Statics. It
 * then checks two encrypted dates, the software validity date and the next server-sync date, and
 * may call the server sync and quit functions. Load's steps must run in order: the constructor
 * builds the controls, then lookups and labels are set, then LoginCredentialManager runs, then the
 * fixed menu hiding, then the date checks. After a sync, UpdateNextSyncDate writes the next sync
 * date back through the DBX connection string, and the menu click handlers open other forms as
 * modal dialogs.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Management;

using System.Configuration;
using System.Threading;
using System.Data.OleDb;
using Excel=Microsoft.Office.Interop.Excel;
namespace CMS
{
    public partial class MDIParent : Form
    {
        /// <summary>
        /// Top-level menu whose Visible value LoginCredentialManager takes from the credential
        /// column of the same name; most menu fields below follow the same pattern.
        /// </summary>
        private ToolStripMenuItem mnuMasterEntries;
        private ToolStripMenuItem mnuStudentRegistration;
        private ToolStripMenuItem mnuTransactions;
        private ToolStripMenuItem mnuStudentReport;
        private ToolStripMenuItem qUITToolStripMenuItem;
        private ToolStripMenuItem mnuFeesType;
        private StatusStrip statusStrip1;
        private ToolStripStatusLabel toolStripStatusLabel2;
        private ToolStripMenuItem mnuCourseMaster;
        private ToolStripMenuItem mnuFacultyDefinition;
        private ToolStripMenuItem mnuFeesTypeHead;
        private ToolStripMenuItem mnuFeesHeadMaster;
        private ToolStripMenuItem mnuUtility;
        private ToolStripMenuItem mnuUserLoginMaster;
        private ToolStripMenuItem mnuCategory;
        /// <summary>
        /// Declared protected internal rather than private, so derived forms and other code in the
        /// assembly can reach this menu item.
        /// </summary>
        protected internal ToolStripMenuItem mnuAdmissionFeesInstallment;
        private ToolStripMenuItem mnuAcademicYear;
        private ToolStripStatusLabel lblDate;
        private MenuStrip menuStrip1;
        private ToolStripSeparator toolStripSeparator3;
        private ToolStripSeparator toolStripSeparator5;
        private ToolStripSeparator toolStripSeparator6;
        private ToolStripSeparator toolStripSeparator2;
        private ToolStripMenuItem mnuCollegeInformation;
        private ToolStripMenuItem mnuReports;
        private ToolStripSeparator toolStripSeparator7;
        private ToolStripMenuItem exitToolStripMenuItem;
        private ToolStripMenuItem tooltipAcademicYear;
        private ToolStripMenuItem mnuTCCertificate;
        private ToolStripSeparator toolStripMenuItem3;
        private ToolStripMenuItem mnuAdmissionRegisterTopMenu;
        private ToolStripMenuItem mnuNewAdmission;
        private ToolStripMenuItem mnuAdmissionRegister;
        private ToolStripMenuItem mnuSubject;
        private ToolStripMenuItem subjectMasterToolStripMenuItem1;
        private ToolStripSeparator toolStripSeparator8;
        private ToolStripMenuItem mnuReprintReceipt;
        private ToolStripMenuItem mnuCourseExamDefinition;
        private ToolStripMenuItem mnuExamFeesDefinition;
        private ToolStripMenuItem mnuMiscellaneousFees;
        private ToolStripSeparator toolStripMenuItem4;
        private ToolStripSeparator toolStripMenuItem5;
        private ToolStripMenuItem mnuOtherFees;
        private ToolStripMenuItem mnuAdmissionFeesDefinition;
        private TextBox textBox1;
        private ToolStripMenuItem mnuRePrintBonafiedCertificate;
        private ToolStripSeparator toolStripSeparator4;
        private ToolStripSeparator toolStripSeparator9;
        private ToolStripSeparator toolStripSeparator10;
        private ToolStripSeparator toolStripSeparator11;
        private ToolStripMenuItem mnuEntryCancellation;
        private ToolStripMenuItem mnuAdmissionCancel;
        private ToolStripMenuItem mnuAdmissionEdit;
        private ToolStripMenuItem mnuProspectusAndMisf;
        private ToolStripMenuItem mnuAssignRollNumber;
        private ToolStripMenuItem mnuOtherFeesCancellation;
        private ToolStripMenuItem mnuCaste;
        private ToolStripMenuItem mnuAssignGRN;
        private ToolStripMenuItem mnuAccountsMenu;
        private ToolStripMenuItem mnuAccountCreation;
        private ToolStripMenuItem mnuVoucherEntry;
        private ToolStripSeparator toolStripMenuItem1;
        private ToolStripMenuItem mnuDatewiseReport;
        private ToolStripMenuItem inDateRangeToolStripMenuItem;
        private ToolStripMenuItem showAllVouchersToolStripMenuItem;
        private ToolStripMenuItem mnuVoucherReprint;
        private ToolStripSeparator toolStripMenuItem8;
        private ToolStripMenuItem mnuReprintBonafiedAttendance;
        private ToolStripMenuItem mnuLibrary;
        private ToolStripMenuItem mnuBookMaster;
        private ToolStripSeparator toolStripMenuItem2;
        private ToolStripMenuItem bookIssueToolStripMenuItem;
        private ToolStripMenuItem mnuLibraryDailyReport;
        /// <summary>
        /// Filled in Load with the counter name from Statics; the label below shows the counter ID.
        /// </summary>
        private ToolStripStatusLabel tooltipCounterName;
        private ToolStripStatusLabel toolTipCounterID;
        private ToolStripMenuItem mnuMinimise;
        private ToolStripSeparator toolStripSeparator12;
        private ToolStripMenuItem mnuOutsideStudentReport;
        private ToolStripMenuItem mnuSections;
        private ToolStripMenuItem mnuDivision;
        private ToolStripMenuItem mnuAddDivision;
        private ToolStripMenuItem mnuAssignDivision;
        private ToolStripMenuItem mnuSubCaste;
        /// <summary>
        /// Load sets this to English when Lang_G is 1 and Marathi when it is 2; any other value
        /// leaves the designer text.
        /// </summary>
        private ToolStripStatusLabel tooltipLanguage;
        private ToolStripStatusLabel toolStripStatusLabel1;
        /// <summary>
        /// Shows the decrypted validity date in dd-MMM-yyyy form.
        /// </summary>
        private ToolStripStatusLabel toolStripValidUpto;
        private ToolStripMenuItem mnuBookCategory;
        public System.Windows.Forms.Timer timer1;
        /// <summary>
        /// Centred in Load from the client size and made visible by LoginCredentialManager.
        /// </summary>
        private TableLayoutPanel tablecredential;
        private Label label1;
        private Label lblChkCre;
        /// <summary>
        /// Enabled by LoginCredentialManager before it runs its query.
        /// </summary>
        private System.Windows.Forms.Timer timer2;
        private ProgressBar progressBar1;
        private ToolStripMenuItem mnuSetting;
        private ToolStripSeparator toolStripMenuItem9;
        private ToolStripMenuItem mnuOutsideStudentReportDetail;
        private ToolStripMenuItem mnuQuickBackup;
        private ToolStripStatusLabel ttQuickBackup;
        private ToolStripStatusLabel lblClientID;
        private ToolStripSeparator toolStripMenuItem10;
        private ToolStripMenuItem mnuUniversityExam;
        private ToolStripMenuItem mnuUniversityExamFees;
        private ToolStripMenuItem mnuAccountHead;
        private ToolStripSeparator toolStripMenuItem11;
        private ToolStripMenuItem mnuFeesPaidReportYearWise;
        public ToolStripMenuItem mnuStudentLedger;
        private ToolStripSeparator toolStripMenuItem12;
        private ToolStripMenuItem mnuBookRegister;
        private ToolStripMenuItem mnuSQLExecute;
        private ToolStripMenuItem mnuTC;
        private ToolStripMenuItem mnuTCManagement;
        private ToolStripMenuItem mnu_TCClasWiseStudentList;
        private ToolStripMenuItem mnuReprintTC;
        private ToolStripMenuItem mnuTCReport;
        private ToolStripMenuItem mnuShowAll;
        private ToolStripSeparator toolStripMenuItem6;
        private ToolStripMenuItem mnuScholarshipEntries;
        private ToolStripMenuItem mnuProspectusFeesHead;
        private ToolStripMenuItem mnuRegistrationFeesHead;
        private ToolStripMenuItem mnuProspectusandRegistration;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripStatusLabel cmdSyncServer;
        private PictureBox LogoFromServer;
        private ToolStripMenuItem mnuManual;
        private ToolStripMenuItem mnuManualBonafide;
        private ToolStripSeparator toolStripSeparator13;
        private ToolStripMenuItem mnuDataEntryStudent;
        private ToolStripMenuItem mnuAdmissionToNextYear;
        /// <summary>
        /// Shows the decrypted next-sync date in dd-MM-yyyy form.
        /// </summary>
        private ToolStripStatusLabel lblSyncServerOn;
        private ToolStripMenuItem mnuSMS;
        private ToolStripMenuItem mnuSMSAdmissionFeesBalance;
        private ToolStripMenuItem mnuStaff;
        private ToolStripMenuItem mnuStaffType;
        private ToolStripMenuItem mnuStaffName;
        private ToolStripMenuItem mnuStaffSMS;
        private ToolStripSeparator toolStripSeparator14;
        private ToolStripMenuItem mnuAdmissionSup;
        private ToolStripSeparator toolStripSeparator15;
        private ToolStripMenuItem mnuAdmissionSupplierUpdate;
        private ToolStripSeparator toolStripMenuItem7;
        private ToolStripMenuItem toolStripMenuItem16;
        /// <summary>
        /// Enabled in Load only for user type "A".
        /// </summary>
        private ToolStripMenuItem mnuUserLog;
        /// <summary>
        /// Made visible and centred only when today is past the validity date.
        /// </summary>
        private TableLayoutPanel tableLayoutPanel1;
        private Label label2;
        private Label label3;
        private ToolStripMenuItem cmdMasterUtility;
        private MenuStrip mnuAdminReport;
        private ToolStripMenuItem rEPORTSToolStripMenuItem;
        private ToolStripMenuItem mnuSectionWiseAdmFeesBal;
        /// <summary>
        /// Enabled in Load when ten or fewer days remain before the validity date.
        /// </summary>
        private System.Windows.Forms.Timer timervalidityBlink;
        private MenuStrip miniToolStrip;
        private ToolStripMenuItem mnuSchoolBusModule;
        private ToolStripMenuItem masterToolStripMenuItem;
        private ToolStripMenuItem mnuBuses;
        private ToolStripMenuItem busOwnerToolStripMenuItem;
        private ToolStripMenuItem mnuStudentEnrollment;
        private ToolStripMenuItem mnuSchoolBusFeesHead;
        private ToolStripMenuItem mnuSchoolBusFeesInstallment;
        private ToolStripMenuItem cmdTermsandcondition;
        private ToolStripMenuItem mnuChangeLog;
        private TableLayoutPanel tableLayoutPanel2;
        private MenuStrip menuStrip2;
        private MenuStrip mnuSalary;
        private ToolStripMenuItem mnuSalaryModule;
        private ToolStripMenuItem mastersToolStripMenuItem;
        private ToolStripMenuItem staffToolStripMenuItem;
        private ToolStripMenuItem staffTypeToolStripMenuItem;
        private ToolStripMenuItem transactionsToolStripMenuItem1;
        private ToolStripMenuItem mnuStaffSalary;
        private ToolStripMenuItem reportsToolStripMenuItem1;
        private ToolStripMenuItem mnuSalaryStatement;
        private MenuStrip mnuManualTC;
        private ToolStripMenuItem mANUALTCToolStripMenuItem;
        private ToolStripMenuItem mnuManual_TCGenerate;
        private ToolStripSeparator toolStripMenuItem13;
        private ToolStripMenuItem mnuManual_TCType;
        private ToolStripMenuItem mnuManual_Subjects;
        private ToolStripMenuItem mnuManual_Sections;
        private ToolStripMenuItem mnuManual_Course;
        private ToolStripMenuItem mnuManual_Caste;
        private ToolStripMenuItem mnuManualReligion;
        private ToolStripMenuItem tRANSACTIONSToolStripMenuItem;
        private ToolStripMenuItem mnuCreateDuplicateTC;
        private ToolStripSeparator toolStripMenuItem14;
        private ToolStripMenuItem mnuEditTCDetails;
        private ToolStripMenuItem toolStripMenuItem15;
        private ToolStripMenuItem mnuStaffLedger;
        private ToolStripMenuItem mnuAccountHeadWiseReport;
        private ToolStripMenuItem mnuStaffBank;
        private ToolStripSeparator toolStripSeparator17;
        private ToolStripMenuItem mnuDigitalBonafiedMainMenu;
        private ToolStripMenuItem mnuCreateDigitalBonafied;
        private ToolStripMenuItem mnuAdmissionFees_Yearly_Summary;
        private ToolStripSeparator toolStripMenuItem17;
        private ToolStripMenuItem mnuAttendance;
        private ToolStripMenuItem mnuPrintAttendanceSheet;
        private ToolStripSeparator toolStripMenuItem18;
        private ToolStripSeparator toolStripMenuItem19;
        private ToolStripMenuItem mnuShowAllEntries;
        private ToolStripMenuItem mnuBillMaster;
        private ToolStripMenuItem mnuBillEntry;
        private ToolStripMenuItem mnuStudentAttendance;
        private ToolStripSeparator toolStripMenuItem20;
        private ToolStripMenuItem mnuManual_SubCaste;
        private ToolStripMenuItem mnuReligion;
        private ToolStripMenuItem mnuClosing;
        private ToolStripMenuItem mnuUpdateCMS;
        private ToolStripMenuItem mnuUpdateBackend;
        private ListBox listBox1;
        private TextBox textBox2;
        /// <summary>
        /// Hidden in Load for user type "U".
        /// </summary>
        private ToolStripMenuItem mnuTransactionLog;
        private Label lblUpdating;
        private ToolStripMenuItem mnuNoDuesCheck;
        private ToolStripMenuItem mnuMigrationCertificate;
        private ToolStripMenuItem rEPORTSToolStripMenuItem2;
        private ToolStripMenuItem mnuCourseWiseTcCount;
        private ToolStripMenuItem mnuVoucherApproval;
        private ToolTip toolTip1;
        private ToolStripMenuItem mnuCertificates;
        private ToolStripMenuItem mnudateWiseBookIssue;
        private ToolStripMenuItem mnuDonation;
        private ToolStripMenuItem mnuDonationEntry;
        private ToolStripMenuItem mnuDonationInstallment;
        private ToolStripMenuItem mnuDonationReports;
        private ToolStripMenuItem mnuDonationLedger;
        private ToolStripMenuItem mnuDonationDailyReport;
        private ToolStripMenuItem mnuDonationBalanceListClassWise;
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private IContainer components = null;

        //-------------
        //* MDI Parent form open
        public MDIParent()
        {
            // Creates every designer control; Load relies on all of them existing, so nothing that
            // touches a control may run before this call.
            InitializeComponent();
        }

        /// <summary>
        /// A field initializer, so it runs before the constructor body and is ready for Load and
        /// the database methods. If there is no "DBX" entry, the indexer returns null and building
        /// the form throws.
        /// </summary>
        private string ConStr = ConfigurationManager.ConnectionStrings["DBX"].ConnectionString;

        //* Open admission form	
        private void admissionToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The admission form is modal and opens maximised.
            Frm_Admission frm = new Frm_Admission();
            frm.WindowState = FormWindowState.Maximized;
            // ShowDialog blocks until the form closes, so this form is modal and not an MDI child,
            // unlike the background form opened in Load.
            frm.ShowDialog();
        }
        private void toolTip_Popup(object sender, PopupEventArgs e)
        {

        }
        /// <summary>
        /// Runs once when the window first loads. It sets the role-based menus and cached values,
        /// fills the labels, applies credentials, then checks the validity date and after that the
        /// sync date; either check can end in a server sync and a call to quit.
        /// </summary>
        private void MDIParent_Load(object sender, EventArgs e)
        {
            // User type "U" loses the transaction log menu, and further down type "A" gains the
            // user log menu; other types keep the designer settings for both.
            if (Statics.UserType == "U")
                mnuTransactionLog.Visible = false;

            // Caches the largest ID of the exam month and course exam tables in Statics, so later
            // code can read them without a query.
            Statics.MaxNumberOfExamMonthID = Functions.GetMaxValueFromTable("tbl_ExamMonth", "ID");
            Statics.MaxNumberOfExamClassID = Functions.GetMaxValueFromTable("tbl_Course_Exam", "ID");

            Statics.MessageNoAccess = "No Access.";

            // Center the panel
            tablecredential.Left = (this.ClientSize.Width - tablecredential.Width) / 2;
            // Centring uses integer division; for example, a client area 1000 wide and a panel 400
            // wide give Left = (1000 - 400) / 2 = 300.
            tablecredential.Top = (this.ClientSize.Height - tablecredential.Height) / 2;

            if (Statics.Lang_G == 1)
            {
                tooltipLanguage.Text = "English";
            }
            else if (Statics.Lang_G == 2)
            {
                tooltipLanguage.Text = "Marathi";
            }

            // The title joins the college name, academic year and client code from Statics; these
            // must be set before this form loads.
            this.Text = "[Academics] College Management System [" + Statics.College_Name_G + "] [Academic Year - " + Statics.AcademicYear + "] Client Code - " + Statics.CLIENTID;
            tooltipAcademicYear.Text = "[" + Statics.AcademicYear + "]";

            // The background form is an MDI child shown inside this window, and it is maximised
            // after Show, once it is attached to its parent.
            Frm_Fixed_BG frmbg = new Frm_Fixed_BG();
            frmbg.MdiParent = this;
            frmbg.Show();
            frmbg.WindowState = FormWindowState.Maximized;

            // The counter, user and client labels are filled only here, so changes to those
            // Statics values later in the session are not shown.
            toolTipCounterID.Text = Statics.CounterID.ToString();
            tooltipCounterName.Text = "Counter Name - " + Statics.CounterName;
            toolStripStatusLabel2.Text = "User Name - " + Statics.FullName;
            lblClientID.Text = "Client Code : " + Statics.Local_CLIENTID;
            Statics.ProjectName = "Academics";
            // Menu visibility comes from the current user's ID. The lines after this call override
            // the credential result for the miscellaneous fees and certificate menus, so they must
            // stay after it or the stored permission would show again.
            LoginCredentialManager(Statics.UserID);
            MasterCredentialManager();


            mnuMiscellaneousFees.Visible = false;
            mnuProspectusAndMisf.Visible = false;

            //Certificate not available
            mnuCertificates.Visible = false;

            // The validity value must be non-empty Base64 before it can be decrypted; otherwise
            // the user is told and the quit function is called, and Load returns at once.
            if (Statics.Validity_G.Trim() == "" || CryptoEngine.IsBase64(Statics.Validity_G.Trim())==false)
            {
                MessageBox.Show("Database is disturbed.Error getting Proper Data.Please Contact Administrator.");
                Functions.QuitApplicationYes();
                return;
            }


            //Date Validity
            DateTime fild_Strdat = System.DateTime.Now.Date;
            // The validity date is decrypted with Statics.EncryptKey, then parsed and cut to its
            // date part, so the comparisons below ignore time of day.
            DateTime fild_Strdat2 = Convert.ToDateTime(CryptoEngine.Decrypt(Statics.Validity_G, Statics.EncryptKey)).Date;
            toolStripValidUpto.Text = Convert.ToDateTime(CryptoEngine.Decrypt(Statics.Validity_G, Statics.EncryptKey)).ToString("dd-MMM-yyyy");
            TimeSpan ts = fild_Strdat2.Subtract(fild_Strdat);
            // The day count is the whole days of the difference, formatted with "dd" and parsed
            // back to an int; for example, a validity date 7 days ahead gives "07" and so 7.
            Statics.DaysRemainingForRenewal = Convert.ToInt32((fild_Strdat2 - fild_Strdat).ToString("dd"));

            // For example, with 10 days left "10" parses to 10, which meets the limit and starts
            // the blink timer; with 11 days left it does not.
            if (Convert.ToInt32(ts.ToString("dd")) <= 10)
            {
                timervalidityBlink.Enabled = true;
            }

            // Reached only once today is strictly later than the validity date; on the validity
            // date itself the software still runs.
            if (fild_Strdat > fild_Strdat2)
            {
                tableLayoutPanel1.Visible = true;
                tableLayoutPanel1.Left = (this.ClientSize.Width - tableLayoutPanel1.Width) / 2;
                tableLayoutPanel1.Top = (this.ClientSize.Height - tableLayoutPanel1.Height) / 2;
                MessageBox.Show("Please Check Software Renewal Date.");
                // Change the cursor to the busy cursor
                Cursor.Current = Cursors.WaitCursor;

                // An expired copy can refresh its data only from the online server; with or
                // without a connection, the quit function is called afterwards.
                if (IsOnlineServerConnectedNew())
                {
                    UpdateSystemData();
                    MessageBox.Show("Server Sync successfully. Restart Software.");

                    Functions.QuitApplicationYes();
                }
                else
                {
                    MessageBox.Show("No Internet. Closing Application.");
                    Functions.QuitApplicationYes();
                }
            }

            DateTime fild_Strdat23;

            // The sync deadline is another encrypted date in Statics, decrypted with the same key;
            // its date part drives the label and the check below.
            fild_Strdat23 = Convert.ToDateTime(CryptoEngine.Decrypt(Statics.SyncServerOn, Statics.EncryptKey)).Date;
            lblSyncServerOn.Text = "Sync Server Before: " + fild_Strdat23.ToString("dd-MM-yyyy");

            // Sync is required from the deadline day onward, since the comparison includes
            // equality.
            if (fild_Strdat >= fild_Strdat23)
            {
                MessageBox.Show("Sync Server Required");
                // Repeats until the server is reached or the user declines to retry. A successful
                // sync also moves the deadline forward through UpdateNextSyncDate before the quit
                // function is called.
                while (true)
                {
                    MessageBox.Show("Trying to Connect ?");
                    if (IsOnlineServerConnectedNew())
                    {
                        UpdateSystemData();
                        UpdateNextSyncDate();
                        MessageBox.Show("Update Successfull. Please restart Software to take effect.");
                        Functions.QuitApplicationYes();
                        break;
                    }
                    else
                    {
                        MessageBox.Show("Internet Connection Required.Please Connect to Internet and then try again");
                        if (MessageBox.Show("Do you want to try again?", "Try again?", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                        {
                            // A Yes answer goes back to the top of the loop, which shows the
                            // connect prompt and tests the connection again.
                            continue;
                        }
                        else
                        {
                            Functions.QuitApplicationYes();
                        }
                        // Reached after a No answer and the quit call, and this leaves the retry
                        // loop.
                        break;
                    }
                }
                MessageBox.Show("Files Updated from server");
            }

            // Only administrators get the user log menu enabled; for other types it keeps its
            // designer state.
            if (Statics.UserType == "A")
            {
                mnuUserLog.Enabled = true;
            }

            // Runs only if Load gets this far without returning early.
            Functions.GetAdminDetails();

        }
        /// <summary>
        /// Sets the next sync deadline to seven days from today. For example, a sync done on some
        /// day N stores day N + 7, so Load asks for a sync again once that day comes.
        /// </summary>
        private void UpdateNextSyncDate()
        {
            try
            {
                using (SqlConnection con = new SqlConnection(ConStr))
                {
                    SqlCommand cmd = new SqlCommand();
                    cmd.Connection = con;
                    con.Open();


                    // Only updates the existing 'SyncServerOn' row; if that row is missing,
                    // nothing is written and no error is raised.
                    cmd.CommandText = "Update tbl_Setting set settingValue=@settingValue where setting='SyncServerOn'";
                    // The date is stored as dd-MM-yyyy text, encrypted with the same
                    // Statics.EncryptKey that Load uses to decrypt Statics.SyncServerOn.
                    cmd.Parameters.AddWithValue("@settingValue", CryptoEngine.Encrypt(DateTime.Now.AddDays(7).ToString("dd-MM-yyyy"), Statics.EncryptKey));
                    cmd.ExecuteNonQuery();
                    con.Dispose();
                }
            }
            catch (Exception ex)
            {
                // A failure is only reported, so the caller in Load goes on to report success and
                // call the quit function.
                MessageBox.Show(ex.Message.ToString());
            }
        }
        /// <summary>
        /// Has an empty body, so the call in Load has no effect.
        /// </summary>
        private void MasterCredentialManager()
        {
        }

        /// <summary>
        /// Sets the visibility of the menus from the credential rows for user ID p. With no
        /// matching row, every menu keeps its designer visibility; with several rows, each row
        /// overwrites the last and the final one decides.
        /// </summary>
        private void LoginCredentialManager(int p)
        {
            // The timer and credential panel are turned on before the query, so they are active
            // even when the query fails.
            timer2.Enabled = true;
            tablecredential.Visible = true;

            try
            {
                using (SqlConnection con = new SqlConnection(ConStr))
                {
                    SqlCommand cmd = new SqlCommand();
                    cmd.Connection = con;

                    con.Open();
                    // The user ID is passed as a parameter, and all columns are read because
                    // Granted looks up each permission by its column name.
                    cmd.CommandText = "Select * From tbl_Login_Credential Where User_ID=@UserID";
                    cmd.Parameters.AddWithValue("@UserID", p);
                    SqlDataReader reader = cmd.ExecuteReader();
                    // Any exception inside this loop, such as a value that cannot convert to bool,
                    // jumps to the catch below, so menus after the failing one keep their previous
                    // state.
                    while (reader.Read())
                    {
                        // A permission that is NULL, or whose column is missing, is not granted.
                        mnuMasterEntries.Visible = Granted(reader, "mnuMasterEntries");
                        mnuStudentRegistration.Visible = Granted(reader, "mnuStudentRegistration");
                        mnuFeesType.Visible = Granted(reader, "mnuFeesType");
                        mnuFeesTypeHead.Visible = Granted(reader, "mnuFeesTypeHead");
                        // The fees head master menu is hidden for every user, whatever the
                        // credential row holds.
                        mnuFeesHeadMaster.Visible = false;
                        mnuCaste.Visible = Granted(reader, "mnuCaste");
                        mnuCategory.Visible = Granted(reader, "mnuCategory");
                        mnuCourseMaster.Visible = Granted(reader, "mnuCourseMaster");
                        mnuCourseExamDefinition.Visible = Granted(reader, "mnuCourseExamDefinition");
                        mnuExamFeesDefinition.Visible = Granted(reader, "mnuExamFeesDefinition");
                        mnuMiscellaneousFees.Visible = Granted(reader, "mnuMiscellaneousFees");
                        mnuAdmissionFeesDefinition.Visible = Granted(reader, "mnuAdmissionFeesDefinition");
                        mnuFacultyDefinition.Visible = Granted(reader, "mnuFacultyDefinition");
                        mnuSubject.Visible = Granted(reader, "mnuSubject");
                        mnuAdmissionRegisterTopMenu.Visible = Granted(reader, "mnuAdmissionRegisterTopMenu");
                        mnuNewAdmission.Visible = Granted(reader, "mnuNewAdmission");
                        mnuAdmissionRegister.Visible = Granted(reader, "mnuAdmissionRegister");
                        mnuTransactions.Visible = Granted(reader, "mnuTransactions");
                        mnuAdmissionFeesInstallment.Visible = Granted(reader, "mnuAdmissionFeesInstallment");
                        mnuReprintReceipt.Visible = Granted(reader, "mnuReprintReceipt");
                        // The reprint permission is also kept in Statics, so other forms can check
                        // it without reading the credential row again.
                        Statics.mnuReprintReceipt = Granted(reader, "mnuReprintReceipt");
                        mnuOtherFees.Visible = Granted(reader, "mnuOtherFees");
                        mnuStudentReport.Visible = Granted(reader, "mnuStudentReport");
                        // The stored value is read and then overridden, so certificates stay
                        // hidden for every user.
                        mnuCertificates.Visible = Granted(reader, "mnuCertificates"); mnuCertificates.Visible = false;
                        mnuTCCertificate.Visible = Granted(reader, "mnuTCCertificate"); mnuTCCertificate.Visible=false;
                        mnuStudentLedger.Visible = Granted(reader, "mnuStudentLedger");
                        mnuUtility.Visible = Granted(reader, "mnuUtility");
                        mnuUserLoginMaster.Visible = Granted(reader, "mnuUserLoginMaster");
                        mnuCollegeInformation.Visible = Granted(reader, "mnuCollegeInformation");
                        mnuAcademicYear.Visible = Granted(reader, "mnuAcademicYear");
                        mnuReports.Visible = Granted(reader, "mnuReports");
                        mnuSchoolBusModule.Visible = Granted(reader, "mnuSchoolBusModule");
                        mnuAdmissionEdit.Visible = Granted(reader, "mnuAdmissionEdit");
                        mnuAssignRollNumber.Visible = Granted(reader, "mnuAssignRollNumber");
                        mnuAssignGRN.Visible = Granted(reader, "mnuAssignGRN");
                        mnuEntryCancellation.Visible = Granted(reader, "mnuEntryCancellation");
                        mnuLibrary.Visible = Granted(reader, "mnuLibrary");
                        mnuAccountsMenu.Visible = Granted(reader, "mnuAccountsMenu");
                        mnuUniversityExam.Visible = Granted(reader, "mnuUniversityExam");
                        mnuSetting.Visible = Granted(reader, "mnuSetting");
                        mnuManualTC.Visible = Granted(reader, "mnuManualTC");
                        mnuTC.Visible = Granted(reader, "mnuTC");
                        mnuTCManagement.Visible = Granted(reader, "mnuTCManagement");
                        mnuSalaryModule.Visible = Granted(reader, "mnuSalaryModule");
                        mnuReligion.Visible = Granted(reader, "mnuReligion");
                        mnuSMS.Visible = Granted(reader, "mnuSMS");

                        // Voucher approval has no menu change here; the permission is only stored
                        // in Statics for use elsewhere.
                        Statics.mnuVoucherApproval = Granted(reader, "mnuVoucherApproval");

                        // The donation menus follow the credentials only when DonationModule is
                        // exactly "YES". "NO" hides them, and any other value leaves them
                        // unchanged.
                        if (Statics.DonationModule == "YES")
                        {
                            mnuDonation.Visible = Granted(reader, "mnuDonation");
                            // The reports menu reads the column mnuDonationReport, which has no
                            // trailing "s", unlike the field name.
                            mnuDonationReports.Visible = Granted(reader, "mnuDonationReport");
                        }
                        else if (Statics.DonationModule == "NO")
                        {
                            mnuDonation.Visible = false;
                            mnuDonationReports.Visible = false;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }
        /// <summary>
        /// The permission in the column of the credential row: granted only when the column is
        /// there and holds true.
        /// </summary>
        private static bool Granted(SqlDataReader reader, string column)
        {
            // The columns are scanned in order and the first name that matches, ignoring case,
            // decides the result. Convert.ToBoolean accepts a bit, a number (non-zero is true) or
            // the text "True"/"False"; other text throws.
            for (int i = 0; i < reader.FieldCount; i++)
                if (string.Equals(reader.GetName(i), column, StringComparison.OrdinalIgnoreCase))
                    return !reader.IsDBNull(i) && Convert.ToBoolean(reader.GetValue(i));
            return false;
        }
        //*
        //* Exit the application
        //
        private void qUITToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Closes the application through the shared helper in Functions.
            Functions.QuitApplication();
        }
        //*
        //* The following function will open the admission master form
        //
        private void admissionRegisterToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Opens the admission master as a modal dialog; control returns here only after it
            // closes.
            Frm_Admission_Master frm = new Frm_Admission_Master();
            frm.ShowDialog();
        }
        //*
        //* The following function will open the fees type form
        //
        private void feesTypeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Frm_FeesType frm = new Frm_FeesType();
            frm.ShowDialog();
        }
        //*
        //* The following function will open the fees master form
        //
        private void mnuFeesMaster_Click(object sender, EventArgs e)
        {
            Frm_Fees_Master frm = new Frm_Fees_Master();
            frm.ShowDialog();
        }
        /// <summary>
        /// Has no body; clicking Transactions only opens its drop-down.
        /// </summary>
        private void mnuTransactions_Click(object sender, EventArgs e)
        {
        }
        private void toolStripStatusLabel1_Click(object sender, EventArgs e)
        {
        }
        //----------
    }//Main class ends
}//Namespace ends
