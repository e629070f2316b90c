/*
 * Manages the program's login users and, for each one, the set of menu permissions stored against
 * that user's ID. Load fills tbl_Login into the dataset behind the upper grid and starts in browse
 * mode. Add or Edit puts the form into entry mode: they set the shared Statics.Flag_Login_N_E and
 * Statics.Flag_UserCredential_N_E to "New" or "Edit" and put an ID into lblID. Edit also copies
 * the selected grid row into the text boxes and ticks the permission boxes from
 * tbl_Login_Credential. Save reads those flags and lblID, writes the login through ClsLogin and
 * then the permissions through ClsUserCredentials, and refills the grid, so Add or Edit must
 * always run before Save.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;

namespace CMS
{
    public partial class Frm_LoginMaster : Form
    {
        private TableLayoutPanel tableLayoutPanel1;
        public Button cmdAdd;
        private Button cmdSave;
        public Button cmdEdit;
        private Button cmdCancel;
        private Button cmdClose;
        private Panel panel1;
        private Label label5;
        private DataGridView dataGridView1;
        private TextBox txtUserFullName;
        private ComboBox cmbUserType;
        private Label label4;
        private Label lblID;
        private Label label8;
        private TextBox txtUserName;
        private Label label9;
        private TextBox txtPassword;
        private Label label10;
        private TextBox txtEmailID;
        /// <summary>
        /// Dataset that the Load and Save handlers refill with tbl_Login rows through
        /// tbl_LoginTableAdapter; the upper grid shows these rows.
        /// </summary>
        private DS_Display_All dS_Display_All;
        private BindingSource tblLoginBindingSource;
        private CMS.DS_Display_AllTableAdapters.tbl_LoginTableAdapter tbl_LoginTableAdapter;
        private Label label2;
        private TextBox txtMobile;
        private GroupBox groupBox1;
        private Label label7;
        private DataGridView dataGridView2;
        private BindingSource tblUserCredentialBindingSource;
        /// <summary>
        /// Second dataset and its credential adapter; the code here never fills them, and it reads
        /// permissions with its own query in GetUserCredentials.
        /// </summary>
        private DS_User dS_User;
        private CMS.DS_UserTableAdapters.tbl_UserCredentialTableAdapter tbl_UserCredentialTableAdapter;
        private DataGridViewTextBoxColumn userIdDataGridViewTextBoxColumn1;
        private DataGridViewCheckBoxColumn mnuMasterEntriesDataGridViewCheckBoxColumn;
        private DataGridViewCheckBoxColumn mnuStudentRegistrationDataGridViewCheckBoxColumn;
        private DataGridViewCheckBoxColumn mnuFeesTypeDataGridViewCheckBoxColumn;
        private DataGridViewCheckBoxColumn mnuFeesTypeHeadDataGridViewCheckBoxColumn;
        private DataGridViewCheckBoxColumn mnuFeesHeadMasterDataGridViewCheckBoxColumn;
        private DataGridViewCheckBoxColumn mnuCategoryDataGridViewCheckBoxColumn;
        private DataGridViewCheckBoxColumn mnuCourseMasterDataGridViewCheckBoxColumn;
        private DataGridViewCheckBoxColumn mnuCourseExamDefinitionDataGridViewCheckBoxColumn;
        private DataGridViewCheckBoxColumn mnuExamFeesDefinitionDataGridViewCheckBoxColumn;
        private DataGridViewCheckBoxColumn mnuMiscellaneousFeesDataGridViewCheckBoxColumn;
        private DataGridViewCheckBoxColumn mnuAdmissionFeesDefinitionDataGridViewCheckBoxColumn;
        private DataGridViewCheckBoxColumn mnuFacultyDefinitionDataGridViewCheckBoxColumn;
        private DataGridViewCheckBoxColumn mnuSubjectDataGridViewCheckBoxColumn;
        private DataGridViewCheckBoxColumn mnuAdmissionRegisterTopMenDataGridViewCheckBoxColumn;
        private DataGridViewCheckBoxColumn mnuNewAdmissionDataGridViewCheckBoxColumn;
        private DataGridViewCheckBoxColumn mnuAdmissionRegisterDataGridViewCheckBoxColumn;
        private DataGridViewCheckBoxColumn mnuTransactionsDataGridViewCheckBoxColumn;
        private DataGridViewCheckBoxColumn mnuFeesMasterDataGridViewCheckBoxColumn;
        private DataGridViewCheckBoxColumn mnuAdmissionFeesInstallmentDataGridViewCheckBoxColumn;
        private DataGridViewCheckBoxColumn mnuReprintReceiptDataGridViewCheckBoxColumn;
        private DataGridViewCheckBoxColumn mnuOtherFeesDataGridViewCheckBoxColumn;
        private DataGridViewCheckBoxColumn mnuStudentReportDataGridViewCheckBoxColumn;
        private DataGridViewCheckBoxColumn mnuCertificatesDataGridViewCheckBoxColumn;
        private DataGridViewCheckBoxColumn mnuTCCertificateDataGridViewCheckBoxColumn;
        private DataGridViewCheckBoxColumn mnuStudentLedgerDataGridViewCheckBoxColumn;
        private DataGridViewCheckBoxColumn mnuUtilityDataGridViewCheckBoxColumn;
        private DataGridViewCheckBoxColumn mnuUserLoginMasterDataGridViewCheckBoxColumn;
        private DataGridViewCheckBoxColumn mnuCollegeInformationDataGridViewCheckBoxColumn;
        private DataGridViewCheckBoxColumn mnuAcademicYearDataGridViewCheckBoxColumn;
        private DataGridViewCheckBoxColumn mnuMinimizeAllDataGridViewCheckBoxColumn;
        private DataGridViewCheckBoxColumn mnuMaximizeAllDataGridViewCheckBoxColumn;
        private DataGridViewCheckBoxColumn mnuReportsDataGridViewCheckBoxColumn;
        private DataGridViewCheckBoxColumn mnuDailyCashReportAllDataGridViewCheckBoxColumn;
        private DataGridViewCheckBoxColumn mnuBusFacilityDataGridViewCheckBoxColumn;
        private DataGridViewCheckBoxColumn mnuStudentBusRegistrationDataGridViewCheckBoxColumn;
        private DataGridViewCheckBoxColumn mnuBusDriverConsductorRegDataGridViewCheckBoxColumn;
        private DataGridViewCheckBoxColumn mnuBusEntryDataGridViewCheckBoxColumn;
        private DataGridViewCheckBoxColumn Column1;
        private TableLayoutPanel tableLayoutPanel2;
        /// <summary>
        /// Each permission box's Checked value is read from the tbl_Login_Credential column named
        /// in GetUserCredentials. Each box is written back to a ClsUserCredentials property in
        /// cmdSave_Click, so a renamed or new box needs both places changed.
        /// </summary>
        private CheckBox mnuMasterEntries;
        private CheckBox mnuDailyCashReportAll;
        private CheckBox mnuTCManagement;
        private CheckBox mnuAdmissionRegister;
        private CheckBox mnuCourseExamDefinition;
        private CheckBox mnuReports;
        private CheckBox mnuCertificates;
        private CheckBox mnuNewAdmission;
        private CheckBox mnuCourseMaster;
        private CheckBox mnuStudentReport;
        private CheckBox mnuAdmissionRegisterTopMenu;
        private CheckBox mnuCategory;
        private CheckBox mnuAcademicYear;
        private CheckBox mnuOtherFees;
        private CheckBox mnuSubject;
        private CheckBox mnuFeesHeadMaster;
        private CheckBox mnuCollegeInformation;
        private CheckBox mnuReprintReceipt;
        private CheckBox mnuFacultyDefinition;
        private CheckBox mnuFeesTypeHead;
        private CheckBox mnuUserLoginMaster;
        private CheckBox mnuAdmissionFeesInstallment;
        private CheckBox mnuAdmissionFeesDefinition;
        private CheckBox mnuFeesType;
        private CheckBox mnuUtility;
        private CheckBox mnuFeesMaster;
        private CheckBox mnuMiscellaneousFees;
        private CheckBox mnuStudentRegistration;
        private CheckBox mnuStudentLedger;
        private CheckBox mnuTransactions;
        private CheckBox mnuExamFeesDefinition;
        private CheckBox mnuBusFacility;
        private CheckBox mnuStudentBusRegistration;
        private CheckBox mnuBusDriverConsductorReg;
        private CheckBox mnuBusEntry;
        private Panel panel2;
        private TableLayoutPanel tableLayoutPanel3;
        private Label label11;
        private Label label12;
        private TableLayoutPanel tableLayoutPanel4;
        private CheckBox mnuAdmissionEdit;
        private CheckBox mnuAssignRollNumber;
        private CheckBox mnuAssignGRN;
        private Label label13;
        private TableLayoutPanel tableLayoutPanel5;
        private CheckBox mnuEntryCancellation;
        private Label label14;
        private TableLayoutPanel tableLayoutPanel6;
        private Label label15;
        private TableLayoutPanel tableLayoutPanel7;
        private Label label16;
        private TableLayoutPanel tableLayoutPanel8;
        private Label label18;
        private Label label17;
        private TableLayoutPanel tableLayoutPanel10;
        private TableLayoutPanel tableLayoutPanel9;
        private CheckBox mnuLibrary;
        private CheckBox mnuAccountsMenu;
        private TableLayoutPanel tableLayoutPanel11;
        private CheckBox mnuSetting;
        private Label label19;
        private CheckBox mnuManualTC;
        private CheckBox mnuCaste;
        private TableLayoutPanel tableLayoutPanel12;
        private Label label1;
        private Label label3;
        private ComboBox cmbActiveInactive;
        private CheckBox mnuUniversityExam;
        private Label label6;
        private CheckBox mnuSchoolBusModule;
        private DataGridViewTextBoxColumn idDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn fullnameDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn userNameDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn passwordDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn emailIDDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn mobilenoDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn statusDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn userTypeDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn userIDDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn dateModifiedDataGridViewTextBoxColumn;
        private DataGridViewCheckBoxColumn activeDataGridViewCheckBoxColumn;
        private DataGridViewTextBoxColumn cntCodeDataGridViewTextBoxColumn;
        private Label label20;
        private CheckBox mnuTC;
        private Label label21;
        private CheckBox mnuSalaryModule;
        private CheckBox mnuBillMaster;
        private CheckBox mnuReligion;
        private Label label22;
        private CheckBox mnuSMS;
        private CheckBox mnuVoucherApproval;
        private Label label23;
        private CheckBox mnuDonation;
        private CheckBox mnuDonationReport;
        /// <summary>
        /// Designer container for components that are not controls; it starts as null and is filled
        /// only if the designer adds such components.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        public Frm_LoginMaster()
        {
            // Builds every control declared above, so it must run before any handler here touches
            // a field.
            InitializeComponent();
        }

        /// <summary>
        /// Loads every tbl_Login row into the grid and leaves the form in browse mode. In browse
        /// mode both grids and Add/Edit are usable, and the entry area stays locked until Add or
        /// Edit is clicked.
        /// </summary>
        private void FrmLoginMaster_Load(object sender, EventArgs e)
        {
            this.tbl_LoginTableAdapter.Fill(this.dS_Display_All.tbl_Login);
            cmdSave.Enabled = false;
            cmdCancel.Enabled = false;
            ControlEnds(true);
            // Lets the outer layout scroll when the permission boxes do not fit the window.
            tableLayoutPanel1.AutoScroll = true;
        }
        private void cmdClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        /// <summary>
        /// Same behaviour as cmdClose_Click: both only close the form.
        /// </summary>
        private void cmdExit_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        /// <summary>
        /// Starts a new user. The fields are cleared first so nothing is carried over from a
        /// previously edited user, and then both shared flags are set to "New" so that Save inserts
        /// rather than updates.
        /// </summary>
        private void cmdAdd_Click(object sender, EventArgs e)
        {
            ClearAllFields();
            Statics.Flag_Login_N_E = "New";
            Statics.Flag_UserCredential_N_E = "New";
            // Save later parses lblID to key both the login row and its credential row, so the new
            // ID has to be in lblID before Save can run.
            lblID.Text = Functions.GetNewIDWithWhere("tbl_Login", "ID", "").ToString();
            // Enters entry mode: Save and Cancel on, Add, Edit and both grids off, and the
            // permission group box on.
            ControlEnds(false);
            groupBox1.Enabled = true;
            // The user type stays at the "U" that ClearAllFields put in, because a new user cannot
            // choose another type here.
            cmbUserType.Enabled = false;
        }

        /// <summary>
        /// Resets every input to its blank state, including every permission box through Untick.
        /// Both Add and Edit call it first, so a user with no credential row ends up with every box
        /// unticked.
        /// </summary>
        private void ClearAllFields()
        {
            lblID.Text = "";
            txtUserFullName.Text = "";
            txtUserName.Text = "";
            txtPassword.Text = "";
            txtEmailID.Text = "";
            txtMobile.Text = "";
            // Default user type for a new user. Edit overwrites it from the grid right after this.
            cmbUserType.Text = "U";
            Untick(groupBox1);
        }

        // Unticks every permission box, so that no user starts from another user's rights.
        private static void Untick(Control parent)
        {
            // Recursion reaches boxes nested inside the tableLayoutPanels within the group box,
            // not only its direct children.
            foreach (Control c in parent.Controls)
            {
                if (c is CheckBox box)
                    box.Checked = false;
                Untick(c);
            }
        }

        /// <summary>
        /// Opens the selected row for editing. When the grid has no rows it does nothing, so
        /// setdataForEdit never reads a missing row.
        /// </summary>
        private void cmdEdit_Click(object sender, EventArgs e)
        {
            if (dataGridView1.Rows.Count < 1)
            {

            }
            else
            {
                // Clearing comes before loading so that any permission missing from the credential
                // query stays unticked rather than keeping a stale value.
                ClearAllFields();
                // Sets entry mode one control at a time instead of calling ControlEnds(false), so
                // the second grid stays enabled while the first grid is locked on the row being
                // edited.
                groupBox1.Enabled = true;
                cmdSave.Enabled = true;
                cmdCancel.Enabled = true;
                cmdAdd.Enabled = false;
                cmdEdit.Enabled = false;
                dataGridView1.Enabled = false;
                dataGridView2.Enabled = true;
                // The user type of an existing user is shown but cannot be changed.
                cmbUserType.Enabled = false;
                Statics.Flag_Login_N_E = "Edit";
                Statics.Flag_UserCredential_N_E = "Edit";
                // Order matters: setdataForEdit fills lblID, and GetUserCredentials parses lblID
                // to find the permissions.
                setdataForEdit();
                GetUserCredentials();
                
            }
        }

        /// <summary>
        /// Copies the current row of the upper grid into the inputs by cell position: 0 ID, 1 full
        /// name, 2 user name, 4 email, 5 mobile, 7 user type and 10 active. Cell 3 is skipped, and
        /// the password box is cleared. Reordering the grid's columns would change which value
        /// lands in each box.
        /// </summary>
        private void setdataForEdit()
        {
            lblID.Text = dataGridView1.Rows[dataGridView1.CurrentCell.RowIndex].Cells[0].Value.ToString();
            txtUserFullName.Text = dataGridView1.Rows[dataGridView1.CurrentCell.RowIndex].Cells[1].Value.ToString();
            txtUserName.Text = dataGridView1.Rows[dataGridView1.CurrentCell.RowIndex].Cells[2].Value.ToString();
            txtPassword.Text = ""; // only its hash is stored; an empty box keeps it
            txtEmailID.Text = dataGridView1.Rows[dataGridView1.CurrentCell.RowIndex].Cells[4].Value.ToString();
            txtMobile.Text = dataGridView1.Rows[dataGridView1.CurrentCell.RowIndex].Cells[5].Value.ToString();
            cmbUserType.Text = dataGridView1.Rows[dataGridView1.CurrentCell.RowIndex].Cells[7].Value.ToString();
            // Maps the active flag onto the combo by position. For example, true selects index 1
            // and false selects index 0. Save stores SelectedIndex back as Active, so the combo's
            // items must keep that order.
            bool isChecked = Convert.ToBoolean(dataGridView1.Rows[dataGridView1.CurrentCell.RowIndex].Cells[10].Value);
            if (isChecked)
            {
                cmbActiveInactive.SelectedIndex = 1;
            }
            else
            {
                cmbActiveInactive.SelectedIndex = 0;
            }


        }

        /// <summary>
        /// Ticks the permission boxes from tbl_Login_Credential for the user in lblID. It is called
        /// only from Edit, after lblID has been filled.
        /// </summary>
        private void GetUserCredentials()
        {
            try
            {
                // Opens its own connection from the "DBX" connection string rather than going
                // through the designer datasets. The using block closes the connection, and with
                // it the reader, when the block exits.
                string conn = System.Configuration.ConfigurationManager.ConnectionStrings["DBX"].ConnectionString;
                using (System.Data.SqlClient.SqlConnection MyConnection = new System.Data.SqlClient.SqlConnection(conn))
                {
                    System.Data.SqlClient.SqlCommand cmd = new System.Data.SqlClient.SqlCommand();
                    cmd.Connection = MyConnection;
                    MyConnection.Open();

                    cmd.CommandText = "Select * From tbl_Login_Credential Where User_Id=@User_Id";
                    // The ID goes in as a parameter, not as text joined into the SQL.
                    // Convert.ToInt32 throws on an empty or non-numeric lblID, and the catch below
                    // then reports that.
                    cmd.Parameters.AddWithValue("@User_Id", Convert.ToInt32(lblID.Text));
                    System.Data.SqlClient.SqlDataReader dr = cmd.ExecuteReader();
                    // Every matching row is applied in turn, so if there are several rows the last
                    // one read decides the boxes. If there are none, the boxes stay as
                    // ClearAllFields left them.
                    while (dr.Read())
                    {
                        // Convert.ToBoolean throws on a DBNull column. The catch then shows the
                        // message, and every box after the failing column keeps its cleared value.
                        mnuMasterEntries.Checked = Convert.ToBoolean(dr["mnuMasterEntries"]);
                        mnuStudentRegistration.Checked = Convert.ToBoolean(dr["mnuStudentRegistration"]);
                        mnuFeesType.Checked = Convert.ToBoolean(dr["mnuFeesType"]);
                        mnuFeesTypeHead.Checked = Convert.ToBoolean(dr["mnuFeesTypeHead"]);
                        mnuFeesHeadMaster.Checked = Convert.ToBoolean(dr["mnuFeesHeadMaster"]);
                        mnuCaste.Checked = Convert.ToBoolean(dr["mnuCaste"]);
                        mnuCategory.Checked = Convert.ToBoolean(dr["mnuCategory"]);
                        mnuCourseMaster.Checked = Convert.ToBoolean(dr["mnuCourseMaster"]);
                        mnuCourseExamDefinition.Checked = Convert.ToBoolean(dr["mnuCourseExamDefinition"]);
                        mnuExamFeesDefinition.Checked = Convert.ToBoolean(dr["mnuExamFeesDefinition"]);
                        mnuMiscellaneousFees.Checked = Convert.ToBoolean(dr["mnuMiscellaneousFees"]);
                        mnuAdmissionFeesDefinition.Checked = Convert.ToBoolean(dr["mnuAdmissionFeesDefinition"]);
                        mnuFacultyDefinition.Checked = Convert.ToBoolean(dr["mnuFacultyDefinition"]);
                        mnuSubject.Checked = Convert.ToBoolean(dr["mnuSubject"]);
                        mnuAdmissionRegisterTopMenu.Checked = Convert.ToBoolean(dr["mnuAdmissionRegisterTopMenu"]);
                        mnuNewAdmission.Checked = Convert.ToBoolean(dr["mnuNewAdmission"]);
                        mnuAdmissionRegister.Checked = Convert.ToBoolean(dr["mnuAdmissionRegister"]);
                        mnuTransactions.Checked = Convert.ToBoolean(dr["mnuTransactions"]);
                        mnuFeesMaster.Checked = Convert.ToBoolean(dr["mnuFeesMaster"]);
                        mnuAdmissionFeesInstallment.Checked = Convert.ToBoolean(dr["mnuAdmissionFeesInstallment"]);
                        mnuReprintReceipt.Checked = Convert.ToBoolean(dr["mnuReprintReceipt"]);
                        mnuOtherFees.Checked = Convert.ToBoolean(dr["mnuOtherFees"]);
                        mnuStudentReport.Checked = Convert.ToBoolean(dr["mnuStudentReport"]);
                        mnuCertificates.Checked = Convert.ToBoolean(dr["mnuCertificates"]);
                        mnuTCManagement.Checked = Convert.ToBoolean(dr["mnuTCCertificate"]);
                        mnuStudentLedger.Checked = Convert.ToBoolean(dr["mnuStudentLedger"]);
                        mnuUtility.Checked = Convert.ToBoolean(dr["mnuUtility"]);
                        mnuUserLoginMaster.Checked = Convert.ToBoolean(dr["mnuUserLoginMaster"]);
                        mnuCollegeInformation.Checked = Convert.ToBoolean(dr["mnuCollegeInformation"]);
                        mnuAcademicYear.Checked = Convert.ToBoolean(dr["mnuAcademicYear"]);
                        mnuReports.Checked = Convert.ToBoolean(dr["mnuReports"]);
                        mnuDailyCashReportAll.Checked = Convert.ToBoolean(dr["mnuDailyCashReportAll"]);
                        mnuBusFacility.Checked = Convert.ToBoolean(dr["mnuBusFacility"]);
                        mnuStudentBusRegistration.Checked = Convert.ToBoolean(dr["mnuStudentBusRegistration"]);
                        mnuBusDriverConsductorReg.Checked = Convert.ToBoolean(dr["mnuBusDriverConsductorReg"]);
                        mnuBusEntry.Checked = Convert.ToBoolean(dr["mnuBusEntry"]);
                        mnuAdmissionEdit.Checked = Convert.ToBoolean(dr["mnuAdmissionEdit"]);
                        mnuAssignRollNumber.Checked = Convert.ToBoolean(dr["mnuAssignRollNumber"]);
                        mnuAssignGRN.Checked = Convert.ToBoolean(dr["mnuAssignGRN"]);
                        mnuEntryCancellation.Checked = Convert.ToBoolean(dr["mnuEntryCancellation"]);
                        mnuTCManagement.Checked = Convert.ToBoolean(dr["mnuTCManagement"]);
                        mnuLibrary.Checked = Convert.ToBoolean(dr["mnuLibrary"]);
                        mnuAccountsMenu.Checked = Convert.ToBoolean(dr["mnuAccountsMenu"]);
                        mnuUniversityExam.Checked = Convert.ToBoolean(dr["mnuUniversityExam"]);
                        mnuSetting.Checked = Convert.ToBoolean(dr["mnuSetting"]);
                        mnuManualTC.Checked = Convert.ToBoolean(dr["mnuManualTC"]);
                        mnuSchoolBusModule.Checked = Convert.ToBoolean(dr["mnuSchoolBusModule"]);
                        mnuTC.Checked = Convert.ToBoolean(dr["mnuTC"]);
                        mnuSalaryModule.Checked = Convert.ToBoolean(dr["mnuSalaryModule"]);
                        mnuBillMaster.Checked = Convert.ToBoolean(dr["mnuBillMaster"]);
                        mnuReligion.Checked = Convert.ToBoolean(dr["mnuReligion"]);
                        mnuSMS.Checked = Convert.ToBoolean(dr["mnuSMS"]);
                        mnuVoucherApproval.Checked = Convert.ToBoolean(dr["mnuVoucherApproval"]);
                        mnuDonation.Checked = Convert.ToBoolean(dr["mnuDonation"]);
                        mnuDonationReport.Checked = Convert.ToBoolean(dr["mnuDonationReport"]);
                        
                    }
                }

            }
            catch (Exception ex)
            {
                // Any failure, whether in the connection, the query or a conversion, only shows a
                // message. Edit still carries on in entry mode with whatever boxes were ticked
                // before the error.
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Validates and then writes both records. The checks run in order (duplicate user name,
        /// duplicate full name, then minimum length), and the first one that fails shows its
        /// message and nothing is saved.
        /// </summary>
        private void cmdSave_Click(object sender, EventArgs e)
        {
            
            // Passes the column name, the typed value and the current ID to
            // Functions.isCheckUserAlreadyExists. A true result blocks the save.
            if (Functions.isCheckUserAlreadyExists("userName", txtUserName.Text, Convert.ToInt32(lblID.Text)))
            {
                MessageBox.Show("User name already exists");
            }
            else if (Functions.isCheckUserAlreadyExists("fullname", txtUserFullName.Text, Convert.ToInt32(lblID.Text)))
            {
                MessageBox.Show("User Full name already exists");
            }
            else if (txtUserName.Text.Length < 5 || txtUserFullName.Text.Length < 5)
            {
                MessageBox.Show("Minimum 5 characters required in User Full Name and User Name.", "CMS", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            else
            {


                ClsLogin login = new ClsLogin();
                // Convert.ToInt16 keeps this ID within the Int16 range, while the credential row
                // below parses the same text with Convert.ToInt32.
                login.ID = Convert.ToInt16(lblID.Text);
                login.Fullname = txtUserFullName.Text;
                login.userName = this.txtUserName.Text;
                // A blank box passes an empty string instead of a hash of it. Any typed text is
                // passed through ClsLogin.HashPassword, so the plain text never reaches
                // login.password.
                login.password = this.txtPassword.Text == "" ? "" : ClsLogin.HashPassword(this.txtPassword.Text);
                login.emailID = this.txtEmailID.Text;
                login.mobileno = this.txtMobile.Text;
                // Every save writes status 0, whatever the row held before.
                login.status = 0;
                login.userType = cmbUserType.Text;
                // Stamps the record with Statics.UserID and today's date, with the time part
                // dropped by .Date.
                login.User_ID = Statics.UserID;
                login.DateModified = DateTime.Now.Date;
                login.Active=cmbActiveInactive.SelectedIndex;

                // The shared flag set by Add or Edit decides how ClsLogin.Insert treats this
                // record.
                login.Insert(login, Statics.Flag_Login_N_E);

                //User Credentials

                ClsUserCredentials credentials = new ClsUserCredentials();
                // The credential row is keyed by the same lblID as the login row written just
                // above, which is how the two are linked.
                credentials.User_Id = Convert.ToInt32(lblID.Text);
                // CheckState converts by its numeric value. For example, Unchecked is 0 and
                // becomes false, Checked is 1 and becomes true, and Indeterminate is 2, which also
                // becomes true.
                credentials.mnuMasterEntries = Convert.ToBoolean(this.mnuMasterEntries.CheckState);
                credentials.mnuStudentRegistration = Convert.ToBoolean(this.mnuStudentRegistration.CheckState);
                credentials.mnuFeesType = Convert.ToBoolean(this.mnuFeesType.CheckState);
                credentials.mnuFeesTypeHead = Convert.ToBoolean(this.mnuFeesTypeHead.CheckState);
                credentials.mnuFeesHeadMaster = Convert.ToBoolean(this.mnuFeesHeadMaster.CheckState);
                credentials.mnuCategory = Convert.ToBoolean(this.mnuCategory.CheckState);
                credentials.mnuCaste = Convert.ToBoolean(this.mnuCaste.CheckState);
                credentials.mnuCourseMaster = Convert.ToBoolean(this.mnuCourseMaster.CheckState);
                credentials.mnuCourseExamDefinition = Convert.ToBoolean(this.mnuCourseExamDefinition.CheckState);
                credentials.mnuExamFeesDefinition = Convert.ToBoolean(this.mnuExamFeesDefinition.CheckState);
                credentials.mnuMiscellaneousFees = Convert.ToBoolean(this.mnuMiscellaneousFees.CheckState);
                credentials.mnuAdmissionFeesDefinition = Convert.ToBoolean(this.mnuAdmissionFeesDefinition.CheckState);
                credentials.mnuFacultyDefinition = Convert.ToBoolean(this.mnuFacultyDefinition.CheckState);
                credentials.mnuSubject = Convert.ToBoolean(this.mnuSubject.CheckState);
                credentials.mnuAdmissionRegisterTopMenu = Convert.ToBoolean(this.mnuAdmissionRegisterTopMenu.CheckState);
                credentials.mnuNewAdmission = Convert.ToBoolean(this.mnuNewAdmission.CheckState);
                credentials.mnuAdmissionRegister = Convert.ToBoolean(this.mnuAdmissionRegister.CheckState);
                credentials.mnuTransactions = Convert.ToBoolean(this.mnuTransactions.CheckState);
                credentials.mnuFeesMaster = Convert.ToBoolean(this.mnuFeesMaster.CheckState);
                credentials.mnuAdmissionFeesInstallment = Convert.ToBoolean(this.mnuAdmissionFeesInstallment.CheckState);
                credentials.mnuReprintReceipt = Convert.ToBoolean(this.mnuReprintReceipt.CheckState);
                credentials.mnuOtherFees = Convert.ToBoolean(this.mnuOtherFees.CheckState);
                credentials.mnuStudentReport = Convert.ToBoolean(this.mnuStudentReport.CheckState);
                credentials.mnuCertificates = Convert.ToBoolean(this.mnuCertificates.CheckState);
                // mnuTCCertificate and mnuTCManagement further down both take the mnuTCManagement
                // box, so the two columns are always saved with the same value.
                credentials.mnuTCCertificate = Convert.ToBoolean(this.mnuTCManagement.CheckState);
                credentials.mnuStudentLedger = Convert.ToBoolean(this.mnuStudentLedger.CheckState);
                credentials.mnuUtility = Convert.ToBoolean(this.mnuUtility.CheckState);
                credentials.mnuUserLoginMaster = Convert.ToBoolean(this.mnuUserLoginMaster.CheckState);
                credentials.mnuCollegeInformation = Convert.ToBoolean(this.mnuCollegeInformation.CheckState);
                credentials.mnuAcademicYear = Convert.ToBoolean(this.mnuAcademicYear.CheckState);
                // Minimize All and Maximize All are granted to every user, whatever is ticked.
                credentials.mnuMinimizeAll = true;
                credentials.mnuMaximizeAll = true;
                credentials.mnuReports = Convert.ToBoolean(this.mnuReports.CheckState);
                credentials.mnuDailyCashReportAll = Convert.ToBoolean(this.mnuDailyCashReportAll.CheckState);
                credentials.mnuBusFacility = Convert.ToBoolean(this.mnuBusFacility.CheckState);
                credentials.mnuStudentBusRegistration = Convert.ToBoolean(this.mnuStudentBusRegistration.CheckState);
                credentials.mnuBusDriverConsductorReg = Convert.ToBoolean(this.mnuBusDriverConsductorReg.CheckState);
                credentials.mnuBusEntry = Convert.ToBoolean(this.mnuBusEntry.CheckState);
                credentials.mnuAdmissionEdit = Convert.ToBoolean(this.mnuAdmissionEdit.CheckState);
                credentials.mnuAssignRollNumber = Convert.ToBoolean(this.mnuAssignRollNumber.CheckState);
                credentials.mnuAssignGRN = Convert.ToBoolean(this.mnuAssignGRN.CheckState);
                credentials.mnuEntryCancellation = Convert.ToBoolean(this.mnuEntryCancellation.CheckState);
                credentials.mnuTCManagement = Convert.ToBoolean(this.mnuTCManagement.CheckState);
                credentials.mnuLibrary = Convert.ToBoolean(this.mnuLibrary.CheckState);
                credentials.mnuAccountsMenu = Convert.ToBoolean(this.mnuAccountsMenu.CheckState);
                credentials.mnuUniversityExam = Convert.ToBoolean(this.mnuUniversityExam.CheckState);
                credentials.mnuSetting = Convert.ToBoolean(this.mnuSetting.CheckState);
                credentials.mnuManualTC = Convert.ToBoolean(this.mnuManualTC.CheckState);
                credentials.mnuSchoolBusModule = Convert.ToBoolean(this.mnuSchoolBusModule.CheckState);
                credentials.mnuTC = Convert.ToBoolean(this.mnuTC.CheckState);
                credentials.mnuSalaryModule = Convert.ToBoolean(this.mnuSalaryModule.CheckState);
                credentials.mnuBillMaster = Convert.ToBoolean(this.mnuSalaryModule.CheckState);
                credentials.mnuSMS = Convert.ToBoolean(this.mnuSMS.CheckState);
                credentials.mnuReligion = Convert.ToBoolean(this.mnuReligion.CheckState);
                credentials.mnuVoucherApproval = Convert.ToBoolean(this.mnuVoucherApproval.CheckState);
                credentials.mnuDonation = Convert.ToBoolean(this.mnuDonation.CheckState);
                credentials.mnuDonationReport = Convert.ToBoolean(this.mnuDonationReport.CheckState);
                // These are fixed values, not read from boxes: dashboard student search is always
                // on, and bill master, bill and payment are always saved as false. Being the last
                // assignments, they override anything set above.
                credentials.DashBoardStudentSearch = true;
                credentials.mnuBillMaster = false;
                credentials.mnuBill = false;
                credentials.mnuPayment = false; 
                
                
                // Written after the login record, and it uses the second shared flag, which Add
                // and Edit always set together with the first.
                credentials.Insert(credentials, Statics.Flag_UserCredential_N_E);

                MessageBox.Show("Data Saved.");
                // Returns to browse mode and reloads the grid so that the saved or new user
                // appears with its current values.
                ControlEnds(true);
                this.tbl_LoginTableAdapter.Fill(dS_Display_All.tbl_Login);
            }
        }

        /// <summary>
        /// Leaves entry mode without saving. The inputs keep their text until the next Add or Edit
        /// clears them.
        /// </summary>
        private void cmdCancel_Click(object sender, EventArgs e)
        {
            ControlEnds(true);
        }
        /// <summary>
        /// Switches between the two modes with one flag. true means browse: grids, Add and Edit are
        /// on, and Save, Cancel and the permission group are off. false flips every one of these.
        /// </summary>
        private void ControlEnds(bool val)
        {
            cmdSave.Enabled = !(val);
            cmdCancel.Enabled = !(val);
            cmdAdd.Enabled = val;
            cmdEdit.Enabled = val;
            dataGridView1.Enabled = val;
            dataGridView2.Enabled = val;
            groupBox1.Enabled = !val;
        }

        

        /// <summary>
        /// Has no body: selection for editing is taken from CurrentCell in setdataForEdit, not from
        /// this click.
        /// </summary>
        private void dataGridView1_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {

        }

        /// <summary>
        /// Has no body, so clicking this button changes nothing on the form.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Has no body; ticking this box has no immediate effect, and its state is read only when
        /// saving.
        /// </summary>
        private void checkBox12_CheckedChanged(object sender, EventArgs e)
        {

        }

    }
}
