using System.Drawing;
using System.Windows.Forms;

namespace CMS
{
    partial class Frm_LoginMaster
    {
        /// <summary>
        /// The users' list on the left, the selected user's details and menu permissions on the
        /// right (enabled by Add and Edit), and the buttons below.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.dS_Display_All = new CMS.DS_Display_All();
            this.tblLoginBindingSource = new BindingSource(this.components);
            this.tbl_LoginTableAdapter = new CMS.DS_Display_AllTableAdapters.tbl_LoginTableAdapter();
            this.dS_User = new CMS.DS_User();
            this.tblUserCredentialBindingSource = new BindingSource(this.components);
            this.tbl_UserCredentialTableAdapter = new CMS.DS_UserTableAdapters.tbl_UserCredentialTableAdapter();
            ((System.ComponentModel.ISupportInitialize)(this.dS_Display_All)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tblLoginBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dS_User)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tblUserCredentialBindingSource)).BeginInit();
            this.SuspendLayout();
            this.dS_Display_All.DataSetName = "DS_Display_All";
            this.tblLoginBindingSource.DataMember = "tbl_Login";
            this.tblLoginBindingSource.DataSource = this.dS_Display_All;
            this.tbl_LoginTableAdapter.ClearBeforeFill = true;
            this.dS_User.DataSetName = "DS_User";
            this.tblUserCredentialBindingSource.DataMember = "tbl_UserCredential";
            this.tblUserCredentialBindingSource.DataSource = this.dS_User;
            this.tbl_UserCredentialTableAdapter.ClearBeforeFill = true;

            // Users' list, bound to tbl_Login; the code reads cells 0-5, 7 and 10 by index.
            this.idDataGridViewTextBoxColumn = TextColumn("id", "ID", 40);
            this.fullnameDataGridViewTextBoxColumn = TextColumn("fullname", "Full Name", 120);
            this.userNameDataGridViewTextBoxColumn = TextColumn("userName", "User Name", 100);
            this.passwordDataGridViewTextBoxColumn = TextColumn("password", "Password", 0);
            this.emailIDDataGridViewTextBoxColumn = TextColumn("emailID", "Email ID", 90);
            this.mobilenoDataGridViewTextBoxColumn = TextColumn("mobileno", "Mobile No.", 80);
            this.statusDataGridViewTextBoxColumn = TextColumn("status", "Status", 0);
            this.userTypeDataGridViewTextBoxColumn = TextColumn("userType", "Type", 40);
            this.userIDDataGridViewTextBoxColumn = TextColumn("User_ID", "User_ID", 0);
            this.dateModifiedDataGridViewTextBoxColumn = TextColumn("DateModified", "Date Modified", 0);
            this.activeDataGridViewCheckBoxColumn = CheckColumn("Active", "activeDataGridViewCheckBoxColumn");
            this.activeDataGridViewCheckBoxColumn.Width = 50;
            this.cntCodeDataGridViewTextBoxColumn = TextColumn("CntCode", "CntCode", 0);
            this.dataGridView1 = new DataGridView();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            this.dataGridView1.AutoGenerateColumns = false;
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.AllowUserToDeleteRows = false;
            this.dataGridView1.ReadOnly = true;
            this.dataGridView1.MultiSelect = false;
            this.dataGridView1.RowHeadersVisible = false;
            this.dataGridView1.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dataGridView1.Columns.AddRange(new DataGridViewColumn[] {
                this.idDataGridViewTextBoxColumn, this.fullnameDataGridViewTextBoxColumn, this.userNameDataGridViewTextBoxColumn,
                this.passwordDataGridViewTextBoxColumn, this.emailIDDataGridViewTextBoxColumn, this.mobilenoDataGridViewTextBoxColumn,
                this.statusDataGridViewTextBoxColumn, this.userTypeDataGridViewTextBoxColumn, this.userIDDataGridViewTextBoxColumn,
                this.dateModifiedDataGridViewTextBoxColumn, this.activeDataGridViewCheckBoxColumn, this.cntCodeDataGridViewTextBoxColumn });
            this.dataGridView1.DataSource = this.tblLoginBindingSource;
            this.dataGridView1.Dock = DockStyle.Fill;
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.TabIndex = 1;
            this.dataGridView1.CellClick += new DataGridViewCellEventHandler(this.dataGridView1_CellClick);
            this.dataGridView1.CellContentClick += new DataGridViewCellEventHandler(this.dataGridView1_CellContentClick);

            // Permissions grid, bound to DS_User.tbl_UserCredential (kept hidden; the check boxes edit the permissions).
            this.userIdDataGridViewTextBoxColumn1 = TextColumn("User_Id", "User_Id", 50);
            this.userIdDataGridViewTextBoxColumn1.Name = "userIdDataGridViewTextBoxColumn1";
            this.mnuMasterEntriesDataGridViewCheckBoxColumn = CheckColumn("mnuMasterEntries");
            this.mnuStudentRegistrationDataGridViewCheckBoxColumn = CheckColumn("mnuStudentRegistration");
            this.mnuFeesTypeDataGridViewCheckBoxColumn = CheckColumn("mnuFeesType");
            this.mnuFeesTypeHeadDataGridViewCheckBoxColumn = CheckColumn("mnuFeesTypeHead");
            this.mnuFeesHeadMasterDataGridViewCheckBoxColumn = CheckColumn("mnuFeesHeadMaster");
            this.mnuCategoryDataGridViewCheckBoxColumn = CheckColumn("mnuCategory");
            this.mnuCourseMasterDataGridViewCheckBoxColumn = CheckColumn("mnuCourseMaster");
            this.mnuCourseExamDefinitionDataGridViewCheckBoxColumn = CheckColumn("mnuCourseExamDefinition");
            this.mnuExamFeesDefinitionDataGridViewCheckBoxColumn = CheckColumn("mnuExamFeesDefinition");
            this.mnuMiscellaneousFeesDataGridViewCheckBoxColumn = CheckColumn("mnuMiscellaneousFees");
            this.mnuAdmissionFeesDefinitionDataGridViewCheckBoxColumn = CheckColumn("mnuAdmissionFeesDefinition");
            this.mnuFacultyDefinitionDataGridViewCheckBoxColumn = CheckColumn("mnuFacultyDefinition");
            this.mnuSubjectDataGridViewCheckBoxColumn = CheckColumn("mnuSubject");
            this.mnuAdmissionRegisterTopMenDataGridViewCheckBoxColumn = CheckColumn("mnuAdmissionRegisterTopMenu", "mnuAdmissionRegisterTopMenDataGridViewCheckBoxColumn");
            this.mnuNewAdmissionDataGridViewCheckBoxColumn = CheckColumn("mnuNewAdmission");
            this.mnuAdmissionRegisterDataGridViewCheckBoxColumn = CheckColumn("mnuAdmissionRegister");
            this.mnuTransactionsDataGridViewCheckBoxColumn = CheckColumn("mnuTransactions");
            this.mnuFeesMasterDataGridViewCheckBoxColumn = CheckColumn("mnuFeesMaster");
            this.mnuAdmissionFeesInstallmentDataGridViewCheckBoxColumn = CheckColumn("mnuAdmissionFeesInstallment");
            this.mnuReprintReceiptDataGridViewCheckBoxColumn = CheckColumn("mnuReprintReceipt");
            this.mnuOtherFeesDataGridViewCheckBoxColumn = CheckColumn("mnuOtherFees");
            this.mnuStudentReportDataGridViewCheckBoxColumn = CheckColumn("mnuStudentReport");
            this.mnuCertificatesDataGridViewCheckBoxColumn = CheckColumn("mnuCertificates");
            this.mnuTCCertificateDataGridViewCheckBoxColumn = CheckColumn("mnuTCCertificate");
            this.mnuStudentLedgerDataGridViewCheckBoxColumn = CheckColumn("mnuStudentLedger");
            this.mnuUtilityDataGridViewCheckBoxColumn = CheckColumn("mnuUtility");
            this.mnuUserLoginMasterDataGridViewCheckBoxColumn = CheckColumn("mnuUserLoginMaster");
            this.mnuCollegeInformationDataGridViewCheckBoxColumn = CheckColumn("mnuCollegeInformation");
            this.mnuAcademicYearDataGridViewCheckBoxColumn = CheckColumn("mnuAcademicYear");
            this.mnuMinimizeAllDataGridViewCheckBoxColumn = CheckColumn("mnuMinimizeAll");
            this.mnuMaximizeAllDataGridViewCheckBoxColumn = CheckColumn("mnuMaximizeAll");
            this.mnuReportsDataGridViewCheckBoxColumn = CheckColumn("mnuReports");
            this.mnuDailyCashReportAllDataGridViewCheckBoxColumn = CheckColumn("mnuDailyCashReportAll");
            this.mnuBusFacilityDataGridViewCheckBoxColumn = CheckColumn("mnuBusFacility");
            this.mnuStudentBusRegistrationDataGridViewCheckBoxColumn = CheckColumn("mnuStudentBusRegistration");
            this.mnuBusDriverConsductorRegDataGridViewCheckBoxColumn = CheckColumn("mnuBusDriverConsductorReg");
            this.mnuBusEntryDataGridViewCheckBoxColumn = CheckColumn("mnuBusEntry");
            this.Column1 = CheckColumn(null, "Column1");
            this.dataGridView2 = new DataGridView();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView2)).BeginInit();
            this.dataGridView2.AutoGenerateColumns = false;
            this.dataGridView2.AllowUserToAddRows = false;
            this.dataGridView2.Columns.AddRange(new DataGridViewColumn[] {
                this.userIdDataGridViewTextBoxColumn1, this.mnuMasterEntriesDataGridViewCheckBoxColumn,
                this.mnuStudentRegistrationDataGridViewCheckBoxColumn, this.mnuFeesTypeDataGridViewCheckBoxColumn,
                this.mnuFeesTypeHeadDataGridViewCheckBoxColumn, this.mnuFeesHeadMasterDataGridViewCheckBoxColumn,
                this.mnuCategoryDataGridViewCheckBoxColumn, this.mnuCourseMasterDataGridViewCheckBoxColumn,
                this.mnuCourseExamDefinitionDataGridViewCheckBoxColumn, this.mnuExamFeesDefinitionDataGridViewCheckBoxColumn,
                this.mnuMiscellaneousFeesDataGridViewCheckBoxColumn, this.mnuAdmissionFeesDefinitionDataGridViewCheckBoxColumn,
                this.mnuFacultyDefinitionDataGridViewCheckBoxColumn, this.mnuSubjectDataGridViewCheckBoxColumn,
                this.mnuAdmissionRegisterTopMenDataGridViewCheckBoxColumn, this.mnuNewAdmissionDataGridViewCheckBoxColumn,
                this.mnuAdmissionRegisterDataGridViewCheckBoxColumn, this.mnuTransactionsDataGridViewCheckBoxColumn,
                this.mnuFeesMasterDataGridViewCheckBoxColumn, this.mnuAdmissionFeesInstallmentDataGridViewCheckBoxColumn,
                this.mnuReprintReceiptDataGridViewCheckBoxColumn, this.mnuOtherFeesDataGridViewCheckBoxColumn,
                this.mnuStudentReportDataGridViewCheckBoxColumn, this.mnuCertificatesDataGridViewCheckBoxColumn,
                this.mnuTCCertificateDataGridViewCheckBoxColumn, this.mnuStudentLedgerDataGridViewCheckBoxColumn,
                this.mnuUtilityDataGridViewCheckBoxColumn, this.mnuUserLoginMasterDataGridViewCheckBoxColumn,
                this.mnuCollegeInformationDataGridViewCheckBoxColumn, this.mnuAcademicYearDataGridViewCheckBoxColumn,
                this.mnuMinimizeAllDataGridViewCheckBoxColumn, this.mnuMaximizeAllDataGridViewCheckBoxColumn,
                this.mnuReportsDataGridViewCheckBoxColumn, this.mnuDailyCashReportAllDataGridViewCheckBoxColumn,
                this.mnuBusFacilityDataGridViewCheckBoxColumn, this.mnuStudentBusRegistrationDataGridViewCheckBoxColumn,
                this.mnuBusDriverConsductorRegDataGridViewCheckBoxColumn, this.mnuBusEntryDataGridViewCheckBoxColumn, this.Column1 });
            this.dataGridView2.DataSource = this.tblUserCredentialBindingSource;
            this.dataGridView2.Location = new Point(560, 4);
            this.dataGridView2.Name = "dataGridView2";
            this.dataGridView2.Size = new Size(200, 40);
            this.dataGridView2.TabIndex = 10;
            this.dataGridView2.Visible = false;

            // User details.
            this.label4 = FieldLabel("label4", "User ID");
            this.lblID = FieldLabel("lblID", "0");
            this.label7 = FieldLabel("label7", "User Type");
            this.cmbUserType = new ComboBox { Name = "cmbUserType", Dock = DockStyle.Fill, TabIndex = 1 };
            this.cmbUserType.Items.AddRange(new object[] { "A", "U" });
            this.label5 = FieldLabel("label5", "Full Name");
            this.txtUserFullName = new TextBox { Name = "txtUserFullName", Dock = DockStyle.Fill, MaxLength = 50, TabIndex = 2 };
            this.label8 = FieldLabel("label8", "User Name");
            this.txtUserName = new TextBox { Name = "txtUserName", Dock = DockStyle.Fill, MaxLength = 50, TabIndex = 3 };
            this.label9 = FieldLabel("label9", "Password");
            this.txtPassword = new TextBox { Name = "txtPassword", Dock = DockStyle.Fill, MaxLength = 50, PasswordChar = '*', TabIndex = 4 };
            this.label10 = FieldLabel("label10", "Email ID");
            this.txtEmailID = new TextBox { Name = "txtEmailID", Dock = DockStyle.Fill, MaxLength = 150, TabIndex = 5 };
            this.label2 = FieldLabel("label2", "Mobile No.");
            this.txtMobile = new TextBox { Name = "txtMobile", Dock = DockStyle.Fill, MaxLength = 10, TabIndex = 6 };
            this.label1 = FieldLabel("label1", "Status");
            this.cmbActiveInactive = new ComboBox { Name = "cmbActiveInactive", Dock = DockStyle.Fill, DropDownStyle = ComboBoxStyle.DropDownList, TabIndex = 7 };
            this.cmbActiveInactive.Items.AddRange(new object[] { "Inactive", "Active" });
            this.cmbActiveInactive.SelectedIndex = 1;
            this.tableLayoutPanel12 = new TableLayoutPanel { Name = "tableLayoutPanel12", Dock = DockStyle.Top, Height = 112, ColumnCount = 4, RowCount = 4 };
            this.tableLayoutPanel12.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 80F));
            this.tableLayoutPanel12.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            this.tableLayoutPanel12.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 80F));
            this.tableLayoutPanel12.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            Control[] fields = { this.label4, this.lblID, this.label7, this.cmbUserType, this.label5, this.txtUserFullName, this.label8, this.txtUserName,
                this.label9, this.txtPassword, this.label10, this.txtEmailID, this.label2, this.txtMobile, this.label1, this.cmbActiveInactive };
            for (int i = 0; i < fields.Length; i++)
                this.tableLayoutPanel12.Controls.Add(fields[i], i % 4, i / 4);
            for (int i = 0; i < 4; i++)
                this.tableLayoutPanel12.RowStyles.Add(new RowStyle(SizeType.Absolute, 28F));

            // Menu permissions: one check box per tbl_Login_Credential column, named as the column.
            this.mnuMasterEntries = Permission("mnuMasterEntries", "Master Entries");
            this.mnuStudentRegistration = Permission("mnuStudentRegistration", "Student Registration");
            this.mnuCategory = Permission("mnuCategory", "Category");
            this.mnuCaste = Permission("mnuCaste", "Caste");
            this.mnuReligion = Permission("mnuReligion", "Religion");
            this.mnuCourseMaster = Permission("mnuCourseMaster", "Course Master");
            this.mnuSubject = Permission("mnuSubject", "Subject");
            this.mnuFacultyDefinition = Permission("mnuFacultyDefinition", "Faculty Definition");
            this.mnuFeesType = Permission("mnuFeesType", "Fees Type");
            this.mnuFeesTypeHead = Permission("mnuFeesTypeHead", "Fees Head Type");
            this.mnuFeesHeadMaster = Permission("mnuFeesHeadMaster", "Fees Head Master");
            this.mnuCourseExamDefinition = Permission("mnuCourseExamDefinition", "Course Exam Definition");
            this.mnuExamFeesDefinition = Permission("mnuExamFeesDefinition", "Exam Fees Definition");
            this.mnuMiscellaneousFees = Permission("mnuMiscellaneousFees", "Miscellaneous Fees");
            this.mnuAdmissionFeesDefinition = Permission("mnuAdmissionFeesDefinition", "Admission Fees Definition");
            this.mnuAdmissionRegisterTopMenu = Permission("mnuAdmissionRegisterTopMenu", "Admission (menu)");
            this.mnuNewAdmission = Permission("mnuNewAdmission", "New Admission");
            this.mnuAdmissionRegister = Permission("mnuAdmissionRegister", "Admission Register");
            this.mnuAdmissionEdit = Permission("mnuAdmissionEdit", "Admission Edit");
            this.mnuAssignRollNumber = Permission("mnuAssignRollNumber", "Assign Roll Number");
            this.mnuAssignGRN = Permission("mnuAssignGRN", "Assign GRN");
            this.mnuEntryCancellation = Permission("mnuEntryCancellation", "Entry Cancellation");
            this.mnuTransactions = Permission("mnuTransactions", "Transactions");
            this.mnuFeesMaster = Permission("mnuFeesMaster", "Fees Master");
            this.mnuAdmissionFeesInstallment = Permission("mnuAdmissionFeesInstallment", "Fees Installment");
            this.mnuReprintReceipt = Permission("mnuReprintReceipt", "Reprint Receipt");
            this.mnuOtherFees = Permission("mnuOtherFees", "Other Fees");
            this.mnuVoucherApproval = Permission("mnuVoucherApproval", "Voucher Approval");
            this.mnuReports = Permission("mnuReports", "Reports");
            this.mnuStudentReport = Permission("mnuStudentReport", "Student Report");
            this.mnuDailyCashReportAll = Permission("mnuDailyCashReportAll", "Daily Cash Report");
            this.mnuStudentLedger = Permission("mnuStudentLedger", "Student Ledger");
            this.mnuCertificates = Permission("mnuCertificates", "Certificates");
            this.mnuTCManagement = Permission("mnuTCManagement", "TC Management");
            this.mnuTCManagement.CheckedChanged += new System.EventHandler(this.mnuTCManagement_CheckedChanged);
            this.mnuTC = Permission("mnuTC", "TC");
            this.mnuManualTC = Permission("mnuManualTC", "Manual TC");
            this.mnuUtility = Permission("mnuUtility", "Utility");
            this.mnuUserLoginMaster = Permission("mnuUserLoginMaster", "User Login Master");
            this.mnuCollegeInformation = Permission("mnuCollegeInformation", "College Information");
            this.mnuAcademicYear = Permission("mnuAcademicYear", "Academic Year");
            this.mnuSetting = Permission("mnuSetting", "Setting");
            this.mnuBusFacility = Permission("mnuBusFacility", "Bus Facility");
            this.mnuStudentBusRegistration = Permission("mnuStudentBusRegistration", "Student Bus Registration");
            this.mnuBusDriverConsductorReg = Permission("mnuBusDriverConsductorReg", "Driver / Conductor");
            this.mnuBusEntry = Permission("mnuBusEntry", "Bus Entry");
            this.mnuSchoolBusModule = Permission("mnuSchoolBusModule", "School Bus Module");
            this.mnuLibrary = Permission("mnuLibrary", "Library");
            this.mnuAccountsMenu = Permission("mnuAccountsMenu", "Accounts");
            this.mnuUniversityExam = Permission("mnuUniversityExam", "University Exam");
            this.mnuSalaryModule = Permission("mnuSalaryModule", "Salary Module");
            this.mnuBillMaster = Permission("mnuBillMaster", "Bill Master");
            this.mnuBillMaster.CheckedChanged += new System.EventHandler(this.mnuBillMaster_CheckedChanged);
            this.mnuSMS = Permission("mnuSMS", "SMS");
            this.mnuDonation = Permission("mnuDonation", "Donation");
            this.mnuDonationReport = Permission("mnuDonationReport", "Donation Report");
            this.label3 = Heading("label3", "Menu Permissions");
            this.label11 = Heading("label11", "Masters");
            this.label12 = Heading("label12", "Fees Definitions");
            this.label13 = Heading("label13", "Admission");
            this.label14 = Heading("label14", "Transactions");
            this.label15 = Heading("label15", "Reports");
            this.label16 = Heading("label16", "Certificates");
            this.label17 = Heading("label17", "TC");
            this.label17.Click += new System.EventHandler(this.label17_Click);
            this.label18 = Heading("label18", "Utility");
            this.label19 = Heading("label19", "School Bus");
            this.label20 = Heading("label20", "Library");
            this.label21 = Heading("label21", "Accounts and University");
            this.label22 = Heading("label22", "Salary");
            this.label23 = Heading("label23", "SMS and Donation");
            this.tableLayoutPanel2 = new TableLayoutPanel { Name = "tableLayoutPanel2" };
            this.tableLayoutPanel4 = new TableLayoutPanel { Name = "tableLayoutPanel4" };
            this.tableLayoutPanel5 = new TableLayoutPanel { Name = "tableLayoutPanel5" };
            this.tableLayoutPanel6 = new TableLayoutPanel { Name = "tableLayoutPanel6" };
            this.tableLayoutPanel7 = new TableLayoutPanel { Name = "tableLayoutPanel7" };
            this.tableLayoutPanel8 = new TableLayoutPanel { Name = "tableLayoutPanel8" };
            this.tableLayoutPanel9 = new TableLayoutPanel { Name = "tableLayoutPanel9" };
            this.tableLayoutPanel9.Paint += new PaintEventHandler(this.tableLayoutPanel9_Paint);
            this.tableLayoutPanel10 = new TableLayoutPanel { Name = "tableLayoutPanel10" };
            this.tableLayoutPanel11 = new TableLayoutPanel { Name = "tableLayoutPanel11" };
            this.tableLayoutPanel11.Paint += new PaintEventHandler(this.tableLayoutPanel11_Paint);
            this.tableLayoutPanel3 = new TableLayoutPanel { Name = "tableLayoutPanel3", Dock = DockStyle.Top, ColumnCount = 1, Height = 0 };
            this.tableLayoutPanel3.Paint += new PaintEventHandler(this.tableLayoutPanel3_Paint);
            this.tableLayoutPanel3.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            Section(this.label3);
            Section(this.tableLayoutPanel2, this.label11, this.mnuMasterEntries, this.mnuStudentRegistration, this.mnuCategory, this.mnuCaste,
                this.mnuReligion, this.mnuCourseMaster, this.mnuSubject, this.mnuFacultyDefinition, this.label12, this.mnuFeesType,
                this.mnuFeesTypeHead, this.mnuFeesHeadMaster, this.mnuCourseExamDefinition, this.mnuExamFeesDefinition,
                this.mnuMiscellaneousFees, this.mnuAdmissionFeesDefinition);
            Section(this.tableLayoutPanel4, this.label13, this.mnuAdmissionRegisterTopMenu, this.mnuNewAdmission, this.mnuAdmissionRegister,
                this.mnuAdmissionEdit, this.mnuAssignRollNumber, this.mnuAssignGRN, this.mnuEntryCancellation);
            Section(this.tableLayoutPanel5, this.label14, this.mnuTransactions, this.mnuFeesMaster, this.mnuAdmissionFeesInstallment,
                this.mnuReprintReceipt, this.mnuOtherFees, this.mnuVoucherApproval);
            Section(this.tableLayoutPanel6, this.label15, this.mnuReports, this.mnuStudentReport, this.mnuDailyCashReportAll, this.mnuStudentLedger);
            Section(this.tableLayoutPanel7, this.label16, this.mnuCertificates, this.mnuTCManagement, this.label17, this.mnuTC, this.mnuManualTC);
            Section(this.tableLayoutPanel8, this.label18, this.mnuUtility, this.mnuUserLoginMaster, this.mnuCollegeInformation,
                this.mnuAcademicYear, this.mnuSetting);
            Section(this.tableLayoutPanel9, this.label19, this.mnuBusFacility, this.mnuStudentBusRegistration, this.mnuBusDriverConsductorReg,
                this.mnuBusEntry, this.mnuSchoolBusModule);
            Section(this.tableLayoutPanel10, this.label20, this.mnuLibrary, this.label21, this.mnuAccountsMenu, this.mnuUniversityExam);
            Section(this.tableLayoutPanel11, this.label22, this.mnuSalaryModule, this.mnuBillMaster, this.label23, this.mnuSMS,
                this.mnuDonation, this.mnuDonationReport);
            this.panel2 = new Panel { Name = "panel2", Dock = DockStyle.Fill, AutoScroll = true, TabIndex = 1 };
            this.panel2.Paint += new PaintEventHandler(this.panel2_Paint);
            this.panel2.Controls.Add(this.tableLayoutPanel3);
            this.groupBox1 = new GroupBox { Name = "groupBox1", Text = "User Details", Dock = DockStyle.Fill, TabIndex = 2 };
            this.groupBox1.Controls.Add(this.panel2);
            this.groupBox1.Controls.Add(this.tableLayoutPanel12);

            // Buttons.
            this.cmdAdd = Command("cmdAdd", "&Add", 4, this.cmdAdd_Click);
            this.cmdEdit = Command("cmdEdit", "&Edit", 96, this.cmdEdit_Click);
            this.cmdSave = Command("cmdSave", "&Save", 188, this.cmdSave_Click);
            this.cmdCancel = Command("cmdCancel", "&Cancel", 280, this.cmdCancel_Click);
            this.cmdClose = Command("cmdClose", "C&lose", 372, this.cmdClose_Click);
            this.panel1 = new Panel { Name = "panel1", Dock = DockStyle.Fill, TabIndex = 3 };
            this.panel1.Controls.AddRange(new Control[] { this.cmdAdd, this.cmdEdit, this.cmdSave, this.cmdCancel, this.cmdClose, this.dataGridView2 });

            this.label6 = new Label { Name = "label6", Text = "Users", Dock = DockStyle.Fill, TextAlign = ContentAlignment.MiddleLeft,
                Font = new Font(Control.DefaultFont, FontStyle.Bold) };
            this.tableLayoutPanel1 = new TableLayoutPanel { Name = "tableLayoutPanel1", Dock = DockStyle.Fill, ColumnCount = 2, RowCount = 3 };
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 45F));
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 55F));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 24F));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 44F));
            this.tableLayoutPanel1.Controls.Add(this.label6, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.dataGridView1, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.groupBox1, 1, 0);
            this.tableLayoutPanel1.SetRowSpan(this.groupBox1, 2);
            this.tableLayoutPanel1.Controls.Add(this.panel1, 0, 2);
            this.tableLayoutPanel1.SetColumnSpan(this.panel1, 2);

            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(1180, 680);
            this.Controls.Add(this.tableLayoutPanel1);
            this.Name = "Frm_LoginMaster";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "User Login Master";
            this.Load += new System.EventHandler(this.FrmLoginMaster_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dS_Display_All)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tblLoginBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dS_User)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tblUserCredentialBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView2)).EndInit();
            this.ResumeLayout(false);
        }

        private static DataGridViewTextBoxColumn TextColumn(string property, string header, int width)
        {
            return new DataGridViewTextBoxColumn { DataPropertyName = property, HeaderText = header, ReadOnly = true, Visible = width > 0,
                Width = width > 0 ? width : 100, Name = char.ToLower(property[0]) + property.Substring(1).Replace("_", "") + "DataGridViewTextBoxColumn" };
        }

        private static DataGridViewCheckBoxColumn CheckColumn(string property, string name = null)
        {
            return new DataGridViewCheckBoxColumn { DataPropertyName = property, HeaderText = property ?? "", Width = 40,
                Name = name ?? property + "DataGridViewCheckBoxColumn" };
        }

        private static Label FieldLabel(string name, string text)
        {
            return new Label { Name = name, Text = text, Dock = DockStyle.Fill, TextAlign = ContentAlignment.MiddleLeft };
        }

        private static Label Heading(string name, string text)
        {
            return new Label { Name = name, Text = text, Dock = DockStyle.Fill, TextAlign = ContentAlignment.BottomLeft,
                Font = new Font(Control.DefaultFont, FontStyle.Bold) };
        }

        private static CheckBox Permission(string name, string text)
        {
            return new CheckBox { Name = name, Text = text, Dock = DockStyle.Fill };
        }

        private Button Command(string name, string text, int left, System.EventHandler click)
        {
            Button button = new Button { Name = name, Text = text, Location = new Point(left, 6), Size = new Size(86, 30), TabIndex = left / 92 };
            button.Click += click;
            return button;
        }

        /// <summary>
        /// Adds a row to tableLayoutPanel3: a heading label alone, or a table of three check boxes a
        /// row in which each label starts a row of its own across the table.
        /// </summary>
        private void Section(Control section, params Control[] items)
        {
            int rows = 1;
            if (section is TableLayoutPanel)
            {
                TableLayoutPanel table = (TableLayoutPanel)section;
                table.ColumnCount = 3;
                for (int i = 0; i < 3; i++)
                    table.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 33.33F));
                int column = 0;
                rows = 0;
                foreach (Control item in items)
                {
                    if (item is Label && column > 0) { rows++; column = 0; }
                    table.Controls.Add(item, column, rows);
                    if (item is Label) table.SetColumnSpan(item, 3);
                    if (item is Label || ++column == 3) { rows++; column = 0; }
                }
                if (column > 0) rows++;
                table.RowCount = rows;
                for (int i = 0; i < rows; i++)
                    table.RowStyles.Add(new RowStyle(SizeType.Absolute, 24F));
                table.Dock = DockStyle.Fill;
                table.Margin = new Padding(0);
            }
            this.tableLayoutPanel3.RowCount = this.tableLayoutPanel3.RowStyles.Count + 1;
            this.tableLayoutPanel3.RowStyles.Add(new RowStyle(SizeType.Absolute, rows * 24F));
            this.tableLayoutPanel3.Controls.Add(section, 0, this.tableLayoutPanel3.RowCount - 1);
            this.tableLayoutPanel3.Height += rows * 24;
        }
    }
}
