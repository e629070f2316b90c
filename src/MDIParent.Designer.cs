namespace CMS
{
    partial class MDIParent
    {
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.mnuMasterEntries = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuStudentRegistration = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuTransactions = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuStudentReport = new System.Windows.Forms.ToolStripMenuItem();
            this.qUITToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuFeesType = new System.Windows.Forms.ToolStripMenuItem();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.toolStripStatusLabel2 = new System.Windows.Forms.ToolStripStatusLabel();
            this.mnuCourseMaster = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuFacultyDefinition = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuFeesTypeHead = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuFeesHeadMaster = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuUtility = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuUserLoginMaster = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuCategory = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuAdmissionFeesInstallment = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuAcademicYear = new System.Windows.Forms.ToolStripMenuItem();
            this.lblDate = new System.Windows.Forms.ToolStripStatusLabel();
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuCollegeInformation = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuReports = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator7 = new System.Windows.Forms.ToolStripSeparator();
            this.exitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tooltipAcademicYear = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuTCCertificate = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem3 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuAdmissionRegisterTopMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuNewAdmission = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuAdmissionRegister = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuSubject = new System.Windows.Forms.ToolStripMenuItem();
            this.subjectMasterToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator8 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuReprintReceipt = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuCourseExamDefinition = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuExamFeesDefinition = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuMiscellaneousFees = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem4 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripMenuItem5 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuOtherFees = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuAdmissionFeesDefinition = new System.Windows.Forms.ToolStripMenuItem();
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.mnuRePrintBonafiedCertificate = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripSeparator9 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripSeparator10 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripSeparator11 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuEntryCancellation = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuAdmissionCancel = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuAdmissionEdit = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuProspectusAndMisf = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuAssignRollNumber = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuOtherFeesCancellation = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuCaste = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuAssignGRN = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuAccountsMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuAccountCreation = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuVoucherEntry = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuDatewiseReport = new System.Windows.Forms.ToolStripMenuItem();
            this.inDateRangeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.showAllVouchersToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuVoucherReprint = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem8 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuReprintBonafiedAttendance = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuLibrary = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuBookMaster = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripSeparator();
            this.bookIssueToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuLibraryDailyReport = new System.Windows.Forms.ToolStripMenuItem();
            this.tooltipCounterName = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolTipCounterID = new System.Windows.Forms.ToolStripStatusLabel();
            this.mnuMinimise = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator12 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuOutsideStudentReport = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuSections = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuDivision = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuAddDivision = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuAssignDivision = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuSubCaste = new System.Windows.Forms.ToolStripMenuItem();
            this.tooltipLanguage = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabel1 = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripValidUpto = new System.Windows.Forms.ToolStripStatusLabel();
            this.mnuBookCategory = new System.Windows.Forms.ToolStripMenuItem();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.tablecredential = new System.Windows.Forms.TableLayoutPanel();
            this.label1 = new System.Windows.Forms.Label();
            this.lblChkCre = new System.Windows.Forms.Label();
            this.timer2 = new System.Windows.Forms.Timer(this.components);
            this.progressBar1 = new System.Windows.Forms.ProgressBar();
            this.mnuSetting = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem9 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuOutsideStudentReportDetail = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuQuickBackup = new System.Windows.Forms.ToolStripMenuItem();
            this.ttQuickBackup = new System.Windows.Forms.ToolStripStatusLabel();
            this.lblClientID = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripMenuItem10 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuUniversityExam = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuUniversityExamFees = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuAccountHead = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem11 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuFeesPaidReportYearWise = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuStudentLedger = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem12 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuBookRegister = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuSQLExecute = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuTC = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuTCManagement = new System.Windows.Forms.ToolStripMenuItem();
            this.mnu_TCClasWiseStudentList = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuReprintTC = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuTCReport = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuShowAll = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem6 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuScholarshipEntries = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuProspectusFeesHead = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuRegistrationFeesHead = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuProspectusandRegistration = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.cmdSyncServer = new System.Windows.Forms.ToolStripStatusLabel();
            this.LogoFromServer = new System.Windows.Forms.PictureBox();
            this.mnuManual = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuManualBonafide = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator13 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuDataEntryStudent = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuAdmissionToNextYear = new System.Windows.Forms.ToolStripMenuItem();
            this.lblSyncServerOn = new System.Windows.Forms.ToolStripStatusLabel();
            this.mnuSMS = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuSMSAdmissionFeesBalance = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuStaff = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuStaffType = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuStaffName = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuStaffSMS = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator14 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuAdmissionSup = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator15 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuAdmissionSupplierUpdate = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem7 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripMenuItem16 = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuUserLog = new System.Windows.Forms.ToolStripMenuItem();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.cmdMasterUtility = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuAdminReport = new System.Windows.Forms.MenuStrip();
            this.rEPORTSToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuSectionWiseAdmFeesBal = new System.Windows.Forms.ToolStripMenuItem();
            this.timervalidityBlink = new System.Windows.Forms.Timer(this.components);
            this.miniToolStrip = new System.Windows.Forms.MenuStrip();
            this.mnuSchoolBusModule = new System.Windows.Forms.ToolStripMenuItem();
            this.masterToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuBuses = new System.Windows.Forms.ToolStripMenuItem();
            this.busOwnerToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuStudentEnrollment = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuSchoolBusFeesHead = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuSchoolBusFeesInstallment = new System.Windows.Forms.ToolStripMenuItem();
            this.cmdTermsandcondition = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuChangeLog = new System.Windows.Forms.ToolStripMenuItem();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.menuStrip2 = new System.Windows.Forms.MenuStrip();
            this.mnuSalary = new System.Windows.Forms.MenuStrip();
            this.mnuSalaryModule = new System.Windows.Forms.ToolStripMenuItem();
            this.mastersToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.staffToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.staffTypeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.transactionsToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuStaffSalary = new System.Windows.Forms.ToolStripMenuItem();
            this.reportsToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuSalaryStatement = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuManualTC = new System.Windows.Forms.MenuStrip();
            this.mANUALTCToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuManual_TCGenerate = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem13 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuManual_TCType = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuManual_Subjects = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuManual_Sections = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuManual_Course = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuManual_Caste = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuManualReligion = new System.Windows.Forms.ToolStripMenuItem();
            this.tRANSACTIONSToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuCreateDuplicateTC = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem14 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuEditTCDetails = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem15 = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuStaffLedger = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuAccountHeadWiseReport = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuStaffBank = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator17 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuDigitalBonafiedMainMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuCreateDigitalBonafied = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuAdmissionFees_Yearly_Summary = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem17 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuAttendance = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuPrintAttendanceSheet = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem18 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripMenuItem19 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuShowAllEntries = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuBillMaster = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuBillEntry = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuStudentAttendance = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem20 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuManual_SubCaste = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuReligion = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuClosing = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuUpdateCMS = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuUpdateBackend = new System.Windows.Forms.ToolStripMenuItem();
            this.listBox1 = new System.Windows.Forms.ListBox();
            this.textBox2 = new System.Windows.Forms.TextBox();
            this.mnuTransactionLog = new System.Windows.Forms.ToolStripMenuItem();
            this.lblUpdating = new System.Windows.Forms.Label();
            this.mnuNoDuesCheck = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuMigrationCertificate = new System.Windows.Forms.ToolStripMenuItem();
            this.rEPORTSToolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuCourseWiseTcCount = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuVoucherApproval = new System.Windows.Forms.ToolStripMenuItem();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.mnuCertificates = new System.Windows.Forms.ToolStripMenuItem();
            this.mnudateWiseBookIssue = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuDonation = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuDonationEntry = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuDonationInstallment = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuDonationReports = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuDonationLedger = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuDonationDailyReport = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuDonationBalanceListClassWise = new System.Windows.Forms.ToolStripMenuItem();
            this.menuStrip1.SuspendLayout();
            this.statusStrip1.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            this.tablecredential.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // menu strips: the main menu, and beside each other below it the module strips
            // 
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { this.mnuMasterEntries, this.mnuAdmissionRegisterTopMenu,
                this.mnuTransactions, this.mnuStudentReport, this.mnuReports, this.mnuAccountsMenu, this.mnuLibrary, this.mnuTC, this.mnuStaff,
                this.mnuSMS, this.mnuDonation, this.mnuUtility, this.qUITToolStripMenuItem, this.tooltipAcademicYear });
            this.mnuAdminReport.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { this.rEPORTSToolStripMenuItem });
            this.menuStrip2.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { this.mnuSchoolBusModule });
            this.mnuSalary.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { this.mnuSalaryModule });
            this.mnuManualTC.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { this.mANUALTCToolStripMenuItem,
                this.tRANSACTIONSToolStripMenuItem, this.rEPORTSToolStripMenuItem2 });
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.menuStrip1_ItemClicked);
            this.mnuAdminReport.Name = "mnuAdminReport";
            this.menuStrip2.Name = "menuStrip2";
            this.mnuSalary.Name = "mnuSalary";
            this.mnuManualTC.Name = "mnuManualTC";
            this.miniToolStrip.Name = "miniToolStrip";
            this.tableLayoutPanel2.AutoSize = true;
            this.tableLayoutPanel2.ColumnCount = 5;
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel2.Controls.Add(this.mnuAdminReport, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.menuStrip2, 1, 0);
            this.tableLayoutPanel2.Controls.Add(this.mnuSalary, 2, 0);
            this.tableLayoutPanel2.Controls.Add(this.mnuManualTC, 3, 0);
            this.tableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 1;
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            // 
            // menu items: name, text, click handler and submenu
            // 
            SetMenuItem(this.mnuMasterEntries, "mnuMasterEntries", "Masters", this.mnuMasterEntries_Click, this.mnuCollegeInformation,
                this.mnuAcademicYear, this.toolStripSeparator2, this.mnuFacultyDefinition, this.mnuCourseMaster, this.mnuSubject, this.mnuSections,
                this.mnuDivision, this.toolStripSeparator3, this.mnuCategory, this.mnuCaste, this.mnuSubCaste, this.mnuReligion,
                this.toolStripSeparator5, this.mnuFeesType, this.mnuFeesTypeHead, this.mnuFeesHeadMaster, this.mnuAdmissionFeesDefinition,
                this.mnuCourseExamDefinition, this.mnuExamFeesDefinition, this.mnuMiscellaneousFees, this.mnuProspectusFeesHead,
                this.mnuRegistrationFeesHead, this.toolStripSeparator6, this.mnuUserLoginMaster);
            SetMenuItem(this.mnuCollegeInformation, "mnuCollegeInformation", "College Information", this.mnuCollegeInformation_Click);
            SetMenuItem(this.mnuAcademicYear, "mnuAcademicYear", "Academic Year", this.academicYearToolStripMenuItem_Click);
            SetMenuItem(this.mnuFacultyDefinition, "mnuFacultyDefinition", "Faculty Definition", this.facultyToolStripMenuItem_Click);
            SetMenuItem(this.mnuCourseMaster, "mnuCourseMaster", "Course Master", this.branchNameFacultyToolStripMenuItem_Click);
            SetMenuItem(this.mnuSubject, "mnuSubject", "Subject", this.subjectMasterToolStripMenuItem_Click, this.subjectMasterToolStripMenuItem1);
            SetMenuItem(this.subjectMasterToolStripMenuItem1, "subjectMasterToolStripMenuItem1", "Subject Master",
                this.subjectMasterToolStripMenuItem1_Click);
            SetMenuItem(this.mnuSections, "mnuSections", "Sections", this.mnuSections_Click);
            SetMenuItem(this.mnuDivision, "mnuDivision", "Division", this.mnuDivision_Click, this.mnuAddDivision, this.mnuAssignDivision);
            SetMenuItem(this.mnuAddDivision, "mnuAddDivision", "Add Division", this.mnuAddDivision_Click);
            SetMenuItem(this.mnuAssignDivision, "mnuAssignDivision", "Assign Division", this.mnuAssignDivision_Click);
            SetMenuItem(this.mnuCategory, "mnuCategory", "Category", this.mnuCategory_Click);
            SetMenuItem(this.mnuCaste, "mnuCaste", "Caste", this.mnuCasteMaster_Click);
            SetMenuItem(this.mnuSubCaste, "mnuSubCaste", "Sub Caste", this.mnuSubCaste_Click);
            SetMenuItem(this.mnuReligion, "mnuReligion", "Religion", this.mnuReligion_Click);
            SetMenuItem(this.mnuFeesType, "mnuFeesType", "Fees Type", this.feesTypeToolStripMenuItem_Click);
            SetMenuItem(this.mnuFeesTypeHead, "mnuFeesTypeHead", "Fees Type Head", this.feesHeadTypeToolStripMenuItem_Click);
            SetMenuItem(this.mnuFeesHeadMaster, "mnuFeesHeadMaster", "Fees Head Master", this.feesHeadMasterToolStripMenuItem_Click);
            SetMenuItem(this.mnuAdmissionFeesDefinition, "mnuAdmissionFeesDefinition", "Admission Fees Definition",
                this.mnuAdmissionFeesDefinition_Click);
            SetMenuItem(this.mnuCourseExamDefinition, "mnuCourseExamDefinition", "Course Exam Definition", this.mnuCourseExamDefinition_Click);
            SetMenuItem(this.mnuExamFeesDefinition, "mnuExamFeesDefinition", "Exam Fees Definition", this.mnuExamFeesDefinition_Click);
            SetMenuItem(this.mnuMiscellaneousFees, "mnuMiscellaneousFees", "Miscellaneous Fees", this.mnuMiscellaneousFees_Click);
            SetMenuItem(this.mnuProspectusFeesHead, "mnuProspectusFeesHead", "Prospectus Fees Head", this.mnuProspectusFeesHead_Click);
            SetMenuItem(this.mnuRegistrationFeesHead, "mnuRegistrationFeesHead", "Registration Fees Head", this.mnuRegistrationFeesHead_Click);
            SetMenuItem(this.mnuUserLoginMaster, "mnuUserLoginMaster", "User Login Master", this.userLoginMasterToolStripMenuItem_Click);
            SetMenuItem(this.mnuAdmissionRegisterTopMenu, "mnuAdmissionRegisterTopMenu", "Admission", this.mnuAdmissionRegisterTopMenu_Click,
                this.mnuStudentRegistration, this.mnuNewAdmission, this.mnuAdmissionEdit, this.mnuAdmissionRegister, this.toolStripMenuItem3,
                this.mnuAssignRollNumber, this.mnuAssignGRN, this.toolStripSeparator8, this.mnuAdmissionSup, this.toolStripSeparator14,
                this.mnuDataEntryStudent, this.mnuAdmissionToNextYear);
            SetMenuItem(this.mnuStudentRegistration, "mnuStudentRegistration", "Student Registration",
                this.studentRegistrationToolStripMenuItem_Click);
            SetMenuItem(this.mnuNewAdmission, "mnuNewAdmission", "New Admission", this.admissionToolStripMenuItem_Click);
            SetMenuItem(this.mnuAdmissionEdit, "mnuAdmissionEdit", "Admission Edit", this.mnuAdmissionEdit_Click);
            SetMenuItem(this.mnuAdmissionRegister, "mnuAdmissionRegister", "Admission Register", this.admissionRegisterToolStripMenuItem_Click);
            SetMenuItem(this.mnuAssignRollNumber, "mnuAssignRollNumber", "Assign Roll Number", this.mnuAssignRollNumber_Click);
            SetMenuItem(this.mnuAssignGRN, "mnuAssignGRN", "Assign GRN", this.mnuAssignGRN_Click);
            SetMenuItem(this.mnuAdmissionSup, "mnuAdmissionSup", "Supplementary Admission", this.mnuAdmissionSup_Click,
                this.mnuAdmissionSupplierUpdate);
            SetMenuItem(this.mnuAdmissionSupplierUpdate, "mnuAdmissionSupplierUpdate", "Supplementary Admission Update",
                this.mnuAdmissionSupplierUpdate_Click);
            SetMenuItem(this.mnuDataEntryStudent, "mnuDataEntryStudent", "Data Entry Student", this.mnuDataEntryStudent_Click);
            SetMenuItem(this.mnuAdmissionToNextYear, "mnuAdmissionToNextYear", "Admission To Next Year", this.mnuAdmissionToNextYear_Click);
            SetMenuItem(this.mnuTransactions, "mnuTransactions", "Transactions", this.mnuTransactions_Click, this.mnuAdmissionFeesInstallment,
                this.mnuOtherFees, this.mnuProspectusAndMisf, this.mnuProspectusandRegistration, this.mnuUniversityExam, this.mnuScholarshipEntries,
                this.toolStripMenuItem4, this.mnuReprintReceipt, this.mnuRePrintBonafiedCertificate, this.mnuReprintBonafiedAttendance,
                this.toolStripMenuItem5, this.mnuEntryCancellation, this.toolStripSeparator13, this.mnuCertificates, this.mnuManual,
                this.mnuDigitalBonafiedMainMenu, this.toolStripSeparator1, this.mnuAttendance);
            SetMenuItem(this.mnuAdmissionFeesInstallment, "mnuAdmissionFeesInstallment", "Admission Fees Installment",
                this.mnuAdmission_Fees_Next_Installment_Click);
            SetMenuItem(this.mnuOtherFees, "mnuOtherFees", "Other Fees", this.mnuotherFees_Click);
            SetMenuItem(this.mnuProspectusAndMisf, "mnuProspectusAndMisf", "Prospectus And Miscellaneous Fees", this.mnuProspectusAndMisf_Click);
            SetMenuItem(this.mnuProspectusandRegistration, "mnuProspectusandRegistration", "Prospectus And Registration",
                this.mnuProspectusandRegistration_Click);
            SetMenuItem(this.mnuUniversityExam, "mnuUniversityExam", "University Exam", this.mnuUniversityexam_Click, this.mnuUniversityExamFees,
                this.toolStripMenuItem11, this.mnuFeesPaidReportYearWise);
            SetMenuItem(this.mnuUniversityExamFees, "mnuUniversityExamFees", "University Exam Fees", this.universityExamFeesToolStripMenuItem_Click);
            SetMenuItem(this.mnuFeesPaidReportYearWise, "mnuFeesPaidReportYearWise", "Fees Paid Report Year Wise",
                this.mnuFeesPaidReportYearWise_Click);
            SetMenuItem(this.mnuScholarshipEntries, "mnuScholarshipEntries", "Scholarship Entries", this.mnuScholarshipEntries_Click);
            SetMenuItem(this.mnuReprintReceipt, "mnuReprintReceipt", "Reprint Receipt", this.reprintReceiptToolStripMenuItem_Click);
            SetMenuItem(this.mnuRePrintBonafiedCertificate, "mnuRePrintBonafiedCertificate", "Reprint Bonafide Certificate",
                this.mnuPrintBonafiedCertificate_Click);
            SetMenuItem(this.mnuReprintBonafiedAttendance, "mnuReprintBonafiedAttendance", "Reprint Bonafide Attendance",
                this.mnuReprintBonafiedAttendance_Click);
            SetMenuItem(this.mnuEntryCancellation, "mnuEntryCancellation", "Entry Cancellation", null, this.mnuAdmissionCancel,
                this.mnuOtherFeesCancellation);
            SetMenuItem(this.mnuAdmissionCancel, "mnuAdmissionCancel", "Admission Cancel", this.mnuAdmissionCancel_Click);
            SetMenuItem(this.mnuOtherFeesCancellation, "mnuOtherFeesCancellation", "Other Fees Cancellation", this.mnuOtherFeesCancellation_Click);
            SetMenuItem(this.mnuCertificates, "mnuCertificates", "Certificates", this.certificatesToolStripMenuItem_Click, this.mnuTCCertificate);
            SetMenuItem(this.mnuTCCertificate, "mnuTCCertificate", "TC Certificate", this.mnuTCCertificate_Click);
            SetMenuItem(this.mnuManual, "mnuManual", "Manual Certificates", this.mnuManual_Click, this.mnuManualBonafide);
            SetMenuItem(this.mnuManualBonafide, "mnuManualBonafide", "Manual Bonafide", this.mnuManualBonafide_Click);
            SetMenuItem(this.mnuDigitalBonafiedMainMenu, "mnuDigitalBonafiedMainMenu", "Digital Bonafide", null, this.mnuCreateDigitalBonafied);
            SetMenuItem(this.mnuCreateDigitalBonafied, "mnuCreateDigitalBonafied", "Create Digital Bonafide", this.mnuCreateDigitalBonafied_Click);
            SetMenuItem(this.mnuAttendance, "mnuAttendance", "Attendance", null, this.mnuStudentAttendance, this.toolStripMenuItem20,
                this.mnuPrintAttendanceSheet);
            SetMenuItem(this.mnuStudentAttendance, "mnuStudentAttendance", "Student Attendance", this.mnuStudentAttendance_Click);
            SetMenuItem(this.mnuPrintAttendanceSheet, "mnuPrintAttendanceSheet", "Print Attendance Sheet", this.mnuPrintAttendanceSheet_Click);
            SetMenuItem(this.mnuStudentReport, "mnuStudentReport", "Student Report", null, this.mnuStudentLedger, this.toolStripMenuItem9,
                this.mnuOutsideStudentReport, this.mnuOutsideStudentReportDetail, this.toolStripMenuItem17, this.mnuAdmissionFees_Yearly_Summary);
            SetMenuItem(this.mnuStudentLedger, "mnuStudentLedger", "Student Ledger", this.studentLedgerToolStripMenuItem_Click);
            SetMenuItem(this.mnuOutsideStudentReport, "mnuOutsideStudentReport", "Outside Student Report", this.mnuOutsideStudentReport_Click);
            SetMenuItem(this.mnuOutsideStudentReportDetail, "mnuOutsideStudentReportDetail", "Outside Student Report Detail",
                this.mnuOutsideStudentReportDetail_Click);
            SetMenuItem(this.mnuAdmissionFees_Yearly_Summary, "mnuAdmissionFees_Yearly_Summary", "Admission Fees Yearly Summary",
                this.mnuAdmissionFees_Yearly_Summary_Click);
            SetMenuItem(this.mnuReports, "mnuReports", "Reports", this.mnuReports_Click);
            SetMenuItem(this.mnuAccountsMenu, "mnuAccountsMenu", "Accounts", null, this.mnuAccountHead, this.mnuAccountCreation, this.mnuBillMaster,
                this.toolStripMenuItem1, this.mnuVoucherEntry, this.mnuVoucherApproval, this.mnuBillEntry, this.toolStripMenuItem8,
                this.mnuDatewiseReport, this.inDateRangeToolStripMenuItem, this.showAllVouchersToolStripMenuItem, this.mnuVoucherReprint,
                this.toolStripMenuItem10, this.mnuAccountHeadWiseReport);
            SetMenuItem(this.mnuAccountHead, "mnuAccountHead", "Account Head", this.mnuAccountHead_Click);
            SetMenuItem(this.mnuAccountCreation, "mnuAccountCreation", "Account Creation", this.mnuAccountCreation_Click);
            SetMenuItem(this.mnuBillMaster, "mnuBillMaster", "Bill Master", null);
            SetMenuItem(this.mnuVoucherEntry, "mnuVoucherEntry", "Voucher Entry", this.mnu_Voucher_Entry_Click);
            SetMenuItem(this.mnuVoucherApproval, "mnuVoucherApproval", "Voucher Approval", null);
            SetMenuItem(this.mnuBillEntry, "mnuBillEntry", "Bill Entry", this.mnuBillEntry_Click);
            SetMenuItem(this.mnuDatewiseReport, "mnuDatewiseReport", "Datewise Report", this.mnuDatewiseReport_Click);
            SetMenuItem(this.inDateRangeToolStripMenuItem, "inDateRangeToolStripMenuItem", "In Date Range", this.inDateRangeToolStripMenuItem_Click);
            SetMenuItem(this.showAllVouchersToolStripMenuItem, "showAllVouchersToolStripMenuItem", "Show All Vouchers",
                this.showAllVouchersToolStripMenuItem_Click);
            SetMenuItem(this.mnuVoucherReprint, "mnuVoucherReprint", "Voucher Reprint", this.mnuVoucherReprint_Click);
            SetMenuItem(this.mnuAccountHeadWiseReport, "mnuAccountHeadWiseReport", "Account Head Wise Report", this.mnuAccountHeadWiseReport_Click);
            SetMenuItem(this.mnuLibrary, "mnuLibrary", "Library", null, this.mnuBookCategory, this.mnuBookMaster, this.toolStripMenuItem2,
                this.bookIssueToolStripMenuItem, this.mnuLibraryDailyReport, this.mnudateWiseBookIssue, this.mnuBookRegister, this.toolStripMenuItem12,
                this.mnuNoDuesCheck);
            SetMenuItem(this.mnuBookCategory, "mnuBookCategory", "Book Category", this.mnuBookCategory_Click);
            SetMenuItem(this.mnuBookMaster, "mnuBookMaster", "Book Master", this.mnuBookMaster_Click);
            SetMenuItem(this.bookIssueToolStripMenuItem, "bookIssueToolStripMenuItem", "Book Issue", this.bookIssueToolStripMenuItem_Click);
            SetMenuItem(this.mnuLibraryDailyReport, "mnuLibraryDailyReport", "Library Daily Report", this.mnuLibraryDailyReport_Click);
            SetMenuItem(this.mnudateWiseBookIssue, "mnudateWiseBookIssue", "Date Wise Book Issue", this.mnudateWiseBookIssue_Click);
            SetMenuItem(this.mnuBookRegister, "mnuBookRegister", "Book Register", this.mnuBookRegister_Click);
            SetMenuItem(this.mnuNoDuesCheck, "mnuNoDuesCheck", "No Dues Check", this.mnuNoDuesCheck_Click);
            SetMenuItem(this.mnuTC, "mnuTC", "TC", this.tCManagementToolStripMenuItem_Click, this.mnuTCManagement, this.toolStripMenuItem6,
                this.mnuMigrationCertificate, this.mnuTCReport);
            SetMenuItem(this.mnuTCManagement, "mnuTCManagement", "TC Management", this.tCManagementToolStripMenuItem1_Click,
                this.mnu_TCClasWiseStudentList, this.mnuReprintTC);
            SetMenuItem(this.mnu_TCClasWiseStudentList, "mnu_TCClasWiseStudentList", "TC Class Wise Student List",
                this.mnu_TCClasWiseStudentList_Click);
            SetMenuItem(this.mnuReprintTC, "mnuReprintTC", "Reprint TC", this.mnuReprintTC_Click);
            SetMenuItem(this.mnuMigrationCertificate, "mnuMigrationCertificate", "Migration Certificate", this.mnuMigrationCertificate_Click);
            SetMenuItem(this.mnuTCReport, "mnuTCReport", "TC Report", null, this.mnuShowAll);
            SetMenuItem(this.mnuShowAll, "mnuShowAll", "Show All Printed TC", this.mnuShowAll_Click);
            SetMenuItem(this.mnuStaff, "mnuStaff", "Staff", null, this.mnuStaffType, this.mnuStaffName, this.toolStripSeparator15, this.mnuStaffBank);
            SetMenuItem(this.mnuStaffType, "mnuStaffType", "Staff Type", this.mnuStaffType_Click);
            SetMenuItem(this.mnuStaffName, "mnuStaffName", "Staff Name", this.mnuStaffName_Click);
            SetMenuItem(this.mnuStaffBank, "mnuStaffBank", "Staff Bank", this.mnuStaffBank_Click);
            SetMenuItem(this.mnuSMS, "mnuSMS", "SMS", null, this.mnuSMSAdmissionFeesBalance, this.toolStripMenuItem19, this.mnuStaffSMS);
            SetMenuItem(this.mnuSMSAdmissionFeesBalance, "mnuSMSAdmissionFeesBalance", "Admission Fees Balance",
                this.mnuSMSAdmissionFeesBalance_Click);
            SetMenuItem(this.mnuStaffSMS, "mnuStaffSMS", "Staff SMS", this.mnuStaffSMS_Click);
            SetMenuItem(this.mnuDonation, "mnuDonation", "Donation", this.mnuDonation_Click, this.mnuDonationEntry, this.mnuDonationInstallment,
                this.toolStripMenuItem7, this.mnuDonationReports);
            SetMenuItem(this.mnuDonationEntry, "mnuDonationEntry", "Donation Entry", this.mnuDonationEntry_Click);
            SetMenuItem(this.mnuDonationInstallment, "mnuDonationInstallment", "Donation Installment", this.mnuDonationInstallment_Click);
            SetMenuItem(this.mnuDonationReports, "mnuDonationReports", "Donation Reports", this.cmdDonationReport_Click, this.mnuDonationLedger,
                this.mnuDonationDailyReport, this.mnuDonationBalanceListClassWise);
            SetMenuItem(this.mnuDonationLedger, "mnuDonationLedger", "Donation Ledger", this.mnuDonationLedger_Click);
            SetMenuItem(this.mnuDonationDailyReport, "mnuDonationDailyReport", "Donation Daily Report", this.mnuDonationDailyReport_Click);
            SetMenuItem(this.mnuDonationBalanceListClassWise, "mnuDonationBalanceListClassWise", "Donation Balance List Class Wise",
                this.mnuDonationBalanceListClassWise_Click);
            SetMenuItem(this.mnuUtility, "mnuUtility", "Utility", this.mnuUtility_Click, this.mnuSetting, this.mnuClosing, this.toolStripSeparator4,
                this.mnuQuickBackup, this.mnuUpdateBackend, this.mnuUpdateCMS, this.toolStripSeparator9, this.mnuSQLExecute, this.cmdMasterUtility,
                this.toolStripMenuItem16, this.toolStripSeparator10, this.cmdTermsandcondition, this.mnuChangeLog, this.toolStripSeparator11,
                this.mnuMinimise, this.toolStripSeparator12, this.exitToolStripMenuItem);
            SetMenuItem(this.mnuSetting, "mnuSetting", "Setting", this.mnuSetting_Click);
            SetMenuItem(this.mnuClosing, "mnuClosing", "Closing", this.mnuClosing_Click);
            SetMenuItem(this.mnuQuickBackup, "mnuQuickBackup", "Quick Backup", this.mnuQuickBackup_Click);
            SetMenuItem(this.mnuUpdateBackend, "mnuUpdateBackend", "Update Backend", this.mnuUpdateBackend_Click);
            SetMenuItem(this.mnuUpdateCMS, "mnuUpdateCMS", "Update CMS", this.mnuUpdateCMS_Click);
            SetMenuItem(this.mnuSQLExecute, "mnuSQLExecute", "SQL Execute", this.mnuSQLExecute_Click);
            SetMenuItem(this.cmdMasterUtility, "cmdMasterUtility", "Master Utility", this.cmdMasterUtility_Click);
            SetMenuItem(this.toolStripMenuItem16, "toolStripMenuItem16", "Logs", this.toolStripMenuItem16_Click, this.mnuUserLog,
                this.mnuTransactionLog);
            SetMenuItem(this.mnuUserLog, "mnuUserLog", "User Log", this.mnuUserLog_Click);
            SetMenuItem(this.mnuTransactionLog, "mnuTransactionLog", "Transaction Log", this.mnuTransactionLog_Click);
            SetMenuItem(this.cmdTermsandcondition, "cmdTermsandcondition", "Terms And Conditions", this.cmdTermsandcondition_Click);
            SetMenuItem(this.mnuChangeLog, "mnuChangeLog", "Change Log", this.mnuChangeLog_Click);
            SetMenuItem(this.mnuMinimise, "mnuMinimise", "Minimise", this.mnuMinimise_Click);
            SetMenuItem(this.exitToolStripMenuItem, "exitToolStripMenuItem", "Exit", this.exitToolStripMenuItem_Click);
            SetMenuItem(this.qUITToolStripMenuItem, "qUITToolStripMenuItem", "Quit", this.qUITToolStripMenuItem_Click);
            SetMenuItem(this.tooltipAcademicYear, "tooltipAcademicYear", "Academic Year", this.tooltipAcademicYear_Click);
            SetMenuItem(this.rEPORTSToolStripMenuItem, "rEPORTSToolStripMenuItem", "REPORTS", null, this.mnuSectionWiseAdmFeesBal);
            SetMenuItem(this.mnuSectionWiseAdmFeesBal, "mnuSectionWiseAdmFeesBal", "Section Wise Admission Fees Balance", null);
            SetMenuItem(this.mnuSchoolBusModule, "mnuSchoolBusModule", "SCHOOL BUS", null, this.masterToolStripMenuItem, this.toolStripSeparator7,
                this.mnuStudentEnrollment, this.mnuSchoolBusFeesHead, this.mnuSchoolBusFeesInstallment);
            SetMenuItem(this.masterToolStripMenuItem, "masterToolStripMenuItem", "Masters", null, this.mnuBuses, this.busOwnerToolStripMenuItem);
            SetMenuItem(this.mnuBuses, "mnuBuses", "Buses", this.mnuBuses_Click);
            SetMenuItem(this.busOwnerToolStripMenuItem, "busOwnerToolStripMenuItem", "Bus Owner", this.busOwnerToolStripMenuItem_Click);
            SetMenuItem(this.mnuStudentEnrollment, "mnuStudentEnrollment", "Student Enrollment", this.mnuStudentEnrollment_Click);
            SetMenuItem(this.mnuSchoolBusFeesHead, "mnuSchoolBusFeesHead", "School Bus Fees Head", this.mnuSchoolBusFeesHead_Click);
            SetMenuItem(this.mnuSchoolBusFeesInstallment, "mnuSchoolBusFeesInstallment", "School Bus Fees Installment",
                this.mnuSchoolBusFeesInstallment_Click);
            SetMenuItem(this.mnuSalaryModule, "mnuSalaryModule", "SALARY", this.mnuSalaryModule_Click, this.mastersToolStripMenuItem,
                this.transactionsToolStripMenuItem1, this.reportsToolStripMenuItem1);
            SetMenuItem(this.mastersToolStripMenuItem, "mastersToolStripMenuItem", "Masters", null, this.staffTypeToolStripMenuItem,
                this.staffToolStripMenuItem);
            SetMenuItem(this.staffTypeToolStripMenuItem, "staffTypeToolStripMenuItem", "Staff Type", this.staffTypeToolStripMenuItem_Click);
            SetMenuItem(this.staffToolStripMenuItem, "staffToolStripMenuItem", "Staff", this.staffToolStripMenuItem_Click);
            SetMenuItem(this.transactionsToolStripMenuItem1, "transactionsToolStripMenuItem1", "Transactions", null, this.mnuStaffSalary,
                this.toolStripMenuItem18, this.mnuShowAllEntries);
            SetMenuItem(this.mnuStaffSalary, "mnuStaffSalary", "Staff Salary", this.mnuStaffSalary_Click);
            SetMenuItem(this.mnuShowAllEntries, "mnuShowAllEntries", "Show All Entries", this.mnuShowAllEntries_Click);
            SetMenuItem(this.reportsToolStripMenuItem1, "reportsToolStripMenuItem1", "Reports", null, this.mnuSalaryStatement,
                this.toolStripSeparator17, this.mnuStaffLedger);
            SetMenuItem(this.mnuSalaryStatement, "mnuSalaryStatement", "Salary Statement", this.mnuSalaryStatement_Click);
            SetMenuItem(this.mnuStaffLedger, "mnuStaffLedger", "Staff Ledger", this.mnuStaffLedger_Click);
            SetMenuItem(this.mANUALTCToolStripMenuItem, "mANUALTCToolStripMenuItem", "MANUAL TC", null, this.mnuManual_TCGenerate,
                this.toolStripMenuItem13, this.toolStripMenuItem15);
            SetMenuItem(this.mnuManual_TCGenerate, "mnuManual_TCGenerate", "TC Generate", this.mnuManual_TCGenerate_Click);
            SetMenuItem(this.toolStripMenuItem15, "toolStripMenuItem15", "Masters", this.toolStripMenuItem15_Click, this.mnuManual_TCType,
                this.mnuManual_Subjects, this.mnuManual_Sections, this.mnuManual_Course, this.mnuManual_Caste, this.mnuManual_SubCaste,
                this.mnuManualReligion);
            SetMenuItem(this.mnuManual_TCType, "mnuManual_TCType", "TC Type", this.mnuManual_TCType_Click);
            SetMenuItem(this.mnuManual_Subjects, "mnuManual_Subjects", "Subjects", this.mnuManual_Subjects_Click);
            SetMenuItem(this.mnuManual_Sections, "mnuManual_Sections", "Sections", this.mnuManual_Sections_Click);
            SetMenuItem(this.mnuManual_Course, "mnuManual_Course", "Course", this.mnuManual_Course_Click);
            SetMenuItem(this.mnuManual_Caste, "mnuManual_Caste", "Caste", this.mnuManual_Caste_Click);
            SetMenuItem(this.mnuManual_SubCaste, "mnuManual_SubCaste", "Sub Caste", this.mnuManual_SubCaste_Click);
            SetMenuItem(this.mnuManualReligion, "mnuManualReligion", "Religion", this.mnuManualReligion_Click);
            SetMenuItem(this.tRANSACTIONSToolStripMenuItem, "tRANSACTIONSToolStripMenuItem", "TRANSACTIONS", null, this.mnuCreateDuplicateTC,
                this.toolStripMenuItem14, this.mnuEditTCDetails);
            SetMenuItem(this.mnuCreateDuplicateTC, "mnuCreateDuplicateTC", "Create Duplicate TC", this.mnuCreateDuplicateTC_Click);
            SetMenuItem(this.mnuEditTCDetails, "mnuEditTCDetails", "Edit TC Details", this.mnuEditTCDetails_Click);
            SetMenuItem(this.rEPORTSToolStripMenuItem2, "rEPORTSToolStripMenuItem2", "REPORTS", null, this.mnuCourseWiseTcCount);
            SetMenuItem(this.mnuCourseWiseTcCount, "mnuCourseWiseTcCount", "Course Wise TC Count", this.mnuCourseWiseTcCount_Click);
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            this.toolStripSeparator6.Name = "toolStripSeparator6";
            this.toolStripMenuItem3.Name = "toolStripMenuItem3";
            this.toolStripSeparator8.Name = "toolStripSeparator8";
            this.toolStripSeparator14.Name = "toolStripSeparator14";
            this.toolStripMenuItem11.Name = "toolStripMenuItem11";
            this.toolStripMenuItem4.Name = "toolStripMenuItem4";
            this.toolStripMenuItem5.Name = "toolStripMenuItem5";
            this.toolStripSeparator13.Name = "toolStripSeparator13";
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripMenuItem20.Name = "toolStripMenuItem20";
            this.toolStripMenuItem9.Name = "toolStripMenuItem9";
            this.toolStripMenuItem17.Name = "toolStripMenuItem17";
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem8.Name = "toolStripMenuItem8";
            this.toolStripMenuItem10.Name = "toolStripMenuItem10";
            this.toolStripMenuItem2.Name = "toolStripMenuItem2";
            this.toolStripMenuItem12.Name = "toolStripMenuItem12";
            this.toolStripMenuItem6.Name = "toolStripMenuItem6";
            this.toolStripSeparator15.Name = "toolStripSeparator15";
            this.toolStripMenuItem19.Name = "toolStripMenuItem19";
            this.toolStripMenuItem7.Name = "toolStripMenuItem7";
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator9.Name = "toolStripSeparator9";
            this.toolStripSeparator10.Name = "toolStripSeparator10";
            this.toolStripSeparator11.Name = "toolStripSeparator11";
            this.toolStripSeparator12.Name = "toolStripSeparator12";
            this.toolStripSeparator7.Name = "toolStripSeparator7";
            this.toolStripMenuItem18.Name = "toolStripMenuItem18";
            this.toolStripSeparator17.Name = "toolStripSeparator17";
            this.toolStripMenuItem13.Name = "toolStripMenuItem13";
            this.toolStripMenuItem14.Name = "toolStripMenuItem14";
            this.mnuUserLog.Enabled = false;
            this.qUITToolStripMenuItem.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.tooltipAcademicYear.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            // 
            // statusStrip1
            // 
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { this.toolStripStatusLabel2, this.tooltipCounterName, this.toolTipCounterID,
                this.tooltipLanguage, this.lblClientID, this.toolStripStatusLabel1, this.lblDate, this.toolStripValidUpto, this.lblSyncServerOn, this.cmdSyncServer, this.ttQuickBackup });
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.statusStrip1_ItemClicked);
            this.toolStripStatusLabel2.Name = "toolStripStatusLabel2";
            this.tooltipCounterName.Name = "tooltipCounterName";
            this.toolTipCounterID.Name = "toolTipCounterID";
            this.tooltipLanguage.Name = "tooltipLanguage";
            this.lblClientID.Name = "lblClientID";
            this.toolStripStatusLabel1.Name = "toolStripStatusLabel1";
            this.toolStripStatusLabel1.Spring = true;
            this.toolStripStatusLabel1.Click += new System.EventHandler(this.toolStripStatusLabel1_Click);
            this.lblDate.Name = "lblDate";
            this.toolStripValidUpto.BackColor = System.Drawing.Color.White;
            this.toolStripValidUpto.Name = "toolStripValidUpto";
            this.toolStripValidUpto.Text = "Valid Upto";
            this.lblSyncServerOn.Name = "lblSyncServerOn";
            this.cmdSyncServer.IsLink = true;
            this.cmdSyncServer.Name = "cmdSyncServer";
            this.cmdSyncServer.Text = "Sync Server";
            this.cmdSyncServer.Click += new System.EventHandler(this.cmdSyncServer_Click);
            this.ttQuickBackup.IsLink = true;
            this.ttQuickBackup.Name = "ttQuickBackup";
            this.ttQuickBackup.Text = "Quick Backup";
            this.ttQuickBackup.Click += new System.EventHandler(this.ttQuickBackup_Click);
            // 
            // tablecredential: the credential check's progress, hidden by timer2 when done
            // 
            this.tablecredential.BackColor = System.Drawing.Color.White;
            this.tablecredential.CellBorderStyle = System.Windows.Forms.TableLayoutPanelCellBorderStyle.Single;
            this.tablecredential.ColumnCount = 1;
            this.tablecredential.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tablecredential.Controls.Add(this.label1, 0, 0);
            this.tablecredential.Controls.Add(this.progressBar1, 0, 1);
            this.tablecredential.Controls.Add(this.lblChkCre, 0, 2);
            this.tablecredential.Name = "tablecredential";
            this.tablecredential.RowCount = 3;
            this.tablecredential.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33F));
            this.tablecredential.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 34F));
            this.tablecredential.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33F));
            this.tablecredential.Size = new System.Drawing.Size(360, 90);
            this.tablecredential.Visible = false;
            this.label1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label1.Name = "label1";
            this.label1.Text = "Checking Credentials";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.progressBar1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.progressBar1.Maximum = 100;
            this.progressBar1.Name = "progressBar1";
            this.lblChkCre.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblChkCre.Name = "lblChkCre";
            this.lblChkCre.Text = "Please wait...";
            this.lblChkCre.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // tableLayoutPanel1: shown when the renewal date has passed
            // 
            this.tableLayoutPanel1.BackColor = System.Drawing.Color.White;
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.label2, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.label3, 0, 1);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 2;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(500, 100);
            this.tableLayoutPanel1.Visible = false;
            this.tableLayoutPanel1.Paint += new System.Windows.Forms.PaintEventHandler(this.tableLayoutPanel1_Paint);
            this.label2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label2.Font = new System.Drawing.Font("Verdana", 12F, System.Drawing.FontStyle.Bold);
            this.label2.ForeColor = System.Drawing.Color.Red;
            this.label2.Name = "label2";
            this.label2.Text = "Software Renewal Date Expired";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.label2.Click += new System.EventHandler(this.label2_Click);
            this.label3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label3.Name = "label3";
            this.label3.Text = "Please contact the administrator to renew the software.";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.label3.Click += new System.EventHandler(this.label3_Click);
            // 
            // lblUpdating: covers the window while Update Backend runs
            // 
            this.lblUpdating.BackColor = System.Drawing.Color.White;
            this.lblUpdating.Font = new System.Drawing.Font("Verdana", 16F, System.Drawing.FontStyle.Bold);
            this.lblUpdating.Name = "lblUpdating";
            this.lblUpdating.Text = "Updating services. Please wait...";
            this.lblUpdating.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblUpdating.Visible = false;
            // 
            // unused controls, kept hidden
            // 
            this.textBox1.Name = "textBox1";
            this.textBox1.Visible = false;
            this.textBox2.Name = "textBox2";
            this.textBox2.Visible = false;
            this.listBox1.Name = "listBox1";
            this.listBox1.Visible = false;
            this.LogoFromServer.Name = "LogoFromServer";
            this.LogoFromServer.Visible = false;
            // 
            // timers: timer1 (sync with the online server) stays off
            // 
            this.timer1.Interval = 60000;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            this.timer2.Interval = 20;
            this.timer2.Tick += new System.EventHandler(this.timer2_Tick);
            this.timervalidityBlink.Interval = 500;
            this.timervalidityBlink.Tick += new System.EventHandler(this.timervalidityBlink_Tick);
            this.toolTip1.Popup += new System.Windows.Forms.PopupEventHandler(this.toolTip_Popup);
            // 
            // MDIParent
            // 
            this.ClientSize = new System.Drawing.Size(1200, 700);
            this.Controls.Add(this.lblUpdating);
            this.Controls.Add(this.tablecredential);
            this.Controls.Add(this.tableLayoutPanel1);
            this.Controls.Add(this.textBox1);
            this.Controls.Add(this.textBox2);
            this.Controls.Add(this.listBox1);
            this.Controls.Add(this.LogoFromServer);
            this.Controls.Add(this.tableLayoutPanel2);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.menuStrip1);
            this.IsMdiContainer = true;
            this.MainMenuStrip = this.menuStrip1;
            this.Name = "MDIParent";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "College Management System";
            this.Load += new System.EventHandler(this.MDIParent_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MDIParent_Closing);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.MDIParent_Closed);
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tableLayoutPanel2.PerformLayout();
            this.tablecredential.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// Names a menu item, gives it its text and click handler (null for none) and its submenu.
        /// </summary>
        private static void SetMenuItem(System.Windows.Forms.ToolStripMenuItem item, string name, string text, System.EventHandler click, params System.Windows.Forms.ToolStripItem[] items)
        {
            item.Name = name;
            item.Text = text;
            if (click != null)
                item.Click += click;
            item.DropDownItems.AddRange(items);
        }
    }
}
