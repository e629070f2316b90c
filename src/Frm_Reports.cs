/*
 * Presents a reports menu: a fixed-size window whose header holds a title and a close button, and
 * whose first tab arranges report buttons in six titled panels spread over two flow panels. Each
 * button's Click handler, wired in InitializeComponent, creates a fresh instance of one report or
 * register form and opens it in one of three ways: maximized as a child of this form's own MDI
 * parent, maximized as a separate top-level window, or modally with ShowDialog. No data is read or
 * shared here, and a new report instance is built on every click, so two clicks on a non-modal
 * button give two independent windows. The Load handler only widens the top flow panel to follow
 * the form width.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using MySql.Data.MySqlClient;
using CMS.Audit;
using Microsoft.Reporting.WinForms;
using ClosedXML;
using ClosedXML.Excel;

namespace CMS
{
    /// <summary>
    /// Holds every control built in InitializeComponent as a private field, so callers can only
    /// construct the form and show it.
    /// </summary>
    public class Frm_Reports : Form
    {
        /// <summary>
        /// Top row of the first tab, holding panel1, panel2 and panel3 side by side; it is the only
        /// container resized at load.
        /// </summary>
        private FlowLayoutPanel flowLayoutPanel1;
        private Panel panel1;
        private Label label2;
        private Button cmdClose;
        private Panel panel2;
        private Label label3;
        private Button cmdUserWiseDailyCashCollection;
        private Button cmdDailyCashCollection;
        private Button cmdRollNumberWiseAdmList;
        private Button cmdClassWiseAdmissionList;
        private Button cmdExamFeesCourseWise;
        private Panel panel3;
        private Label label4;
        private Button cmdAdmissionFeesBal;
        /// <summary>
        /// Second row below flowLayoutPanel1, holding AdminCashCollection, panel4 and panel5; its
        /// 945-pixel designer width is not changed at run time.
        /// </summary>
        private FlowLayoutPanel flowLayoutPanel2;
        private Panel AdminCashCollection;
        private Button cmdDateWiseClassWiseCollection;
        private Label label5;
        private Button cmdDailyReportSectionWise;
        private Button cmdCashCollInDateRange;
        private Button cmdSimpleCashCollection;
        private Panel panel4;
        private Button cmdHeadWiseReport;
        private Label label6;
        private Button cmdUserWisewoStudent;
        private Button cmdHeadWiseCollectionReport;
        private Button cmdDailyCashReport;
        private Button cmdSummeryFeesCollection;
        private Button cmdAdmissionCount;
        private Button cmdAdmissionCountAffiliation;
        private Button cmdCancelledReceiptReport;
        private Panel panel5;
        private Button cmdSchoolBusBalanceFeesClassWise;
        private Label label7;
        private Button cmdSchoolBusRegister;
        private Button cmdSchoolBusBalanceFeesAll;
        private Button cmdAdmissionFeesBalanceAll;
        private Button cmdCourseWiseHeadWise;
        private Button cmdSectionWiseAuditReport;
        private Button cmdSectionWiseSummery;
        private Button cmdICardPrint;
        private Button cmdAdmissionFeesBalanceSummery;
        private Button cmdAdmissionFeesYearlySummary;
        private Button cmdPaymentTypeWiseReport;
        private Button cmdAdmissionCountCategoryWise;
        private Button cmdNEWCLASSWISEADMISSIONLIST;
        private Button cmdGeneralRegister;
        private Label label8;
        /// <summary>
        /// Header docked to the top: a 5-pixel spacer row, then label8 in a column taking all
        /// remaining width and cmdClose in an auto-sized column.
        /// </summary>
        private TableLayoutPanel tableLayoutPanel2;
        private Button cmdExamFeesBalanceCourseWise;
        /// <summary>
        /// Grey inset at the top of panel3 that groups the two examination-fee buttons above the
        /// admission-fee buttons.
        /// </summary>
        private Panel panel6;
        private Button cmdAdmissionFeeStructure;
        /// <summary>
        /// Fills the area below the header; tabPage1 carries both flow panels and tabPage2 has no
        /// controls.
        /// </summary>
        private TabControl tabControl1;
        private TabPage tabPage1;
        private TabPage tabPage2;
        /// <summary>
        /// Released in Dispose only when it is not null.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// InitializeComponent must run before the form is shown, because every button field stays
        /// null until then and the Click handlers are attached there.
        /// </summary>
        public Frm_Reports()
        {
            InitializeComponent();
        }

        private void label1_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Panels wrap in a FlowLayoutPanel when their row is too narrow: panel3 ends near x = 936,
        /// so a form about 976 pixels or wider keeps all three panels on one row, while a narrower
        /// one pushes panel3 to a new row.
        /// </summary>
        private void Frm_Reports_Load(object sender, EventArgs e)
        {
            flowLayoutPanel1.Width = this.Width - 40;
        }

        /// <summary>
        /// The form is built with ControlBox off, so this button is the only on-form way to close
        /// it; it is also the AcceptButton, so Enter closes the menu.
        /// </summary>
        private void cmdClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }


        /// <summary>
        /// Reports opened this way share the MDI workspace with the menu and do not block it.
        /// </summary>
        private void cmdDailyCashCollection_Click(object sender, EventArgs e)
        {
            Print_Daily_Cash_Report_All f = new Print_Daily_Cash_Report_All();
            // Taking this form's MdiParent makes the report a sibling child; when this form is
            // itself top-level the value is null and the report opens as an ordinary window.
            f.MdiParent = this.MdiParent;
            f.Show();
            // Show returns at once, so the state change is applied to the window that is already
            // open.
            f.WindowState = FormWindowState.Maximized;
        }


        private void linkUserWiseReport_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
        }

        private void cmdClassWiseAdmissionList_Click(object sender, EventArgs e)
        {
            Print_ClassWise_Adm_List f = new Print_ClassWise_Adm_List();
            // ShowDialog blocks this handler and the menu until the list window closes; no
            // MdiParent is set because a modal form must be top-level.
            f.ShowDialog();
            
        }

        private void cmdRollNumberWiseAdmList_Click(object sender, EventArgs e)
        {
            Reports.Print_RollNoWise_Adm_List f = new Reports.Print_RollNoWise_Adm_List();
            f.ShowDialog();
        }

        private void cmdExamFeesCourseWise_Click(object sender, EventArgs e)
        {
            Reports.Print_ExaminationFees_CourseWise f = new Reports.Print_ExaminationFees_CourseWise();
            f.MdiParent = this.MdiParent;
            f.Show();
            f.WindowState = FormWindowState.Maximized;
        }

        private void cmdAdmissionFeesBal_Click(object sender, EventArgs e)
        {
            Reports.Print_Admission_Fees_Balance f = new Reports.Print_Admission_Fees_Balance();
            f.MdiParent = this.MdiParent;
            f.Show();
            f.WindowState = FormWindowState.Maximized;
        }

        private void cmdDateWiseClassWiseCollection_Click(object sender, EventArgs e)
        {
            RDLC.CashCollectionReport.Print_DateWise_ClassWise_Collection f = new RDLC.CashCollectionReport.Print_DateWise_ClassWise_Collection();
            f.MdiParent = this.MdiParent;
            f.Show();
            f.WindowState = FormWindowState.Maximized;
        }

        private void cmdDailyReportSectionWise_Click(object sender, EventArgs e)
        {
            Reports.Print_SectionWise_Daily_Cash_Report f = new Reports.Print_SectionWise_Daily_Cash_Report();
            f.MdiParent = this.MdiParent;
            f.Show();
            f.WindowState = FormWindowState.Maximized;
        }

        private void cmdCashCollInDateRange_Click(object sender, EventArgs e)
        {
            Reports.Print_All_Cash_Report f = new Reports.Print_All_Cash_Report();
            f.MdiParent = this.MdiParent;
            f.Show();
            f.WindowState = FormWindowState.Maximized;
        }

        private void cmdSimpleCashCollection_Click(object sender, EventArgs e)
        {
            Reports.Print_All_Cash_Report_Simple f = new Reports.Print_All_Cash_Report_Simple();
            f.MdiParent = this.MdiParent;
            f.Show();
            f.WindowState = FormWindowState.Maximized;
        }

        private void cmdUserWiseDailyCashCollection_Click(object sender, EventArgs e)
        {
            Reports.Print_UserWiseDailyCashCollection f = new Reports.Print_UserWiseDailyCashCollection();
            f.MdiParent = this.MdiParent;
            f.Show();
            f.WindowState = FormWindowState.Maximized;
        }
        
        private void cmdHeadWiseReport_Click(object sender, EventArgs e)
        {
            // No MdiParent is set, so this report floats as its own top-level window even when the
            // menu sits inside an MDI parent.
            Frm_HeadWiseFees_DateWise f = new Frm_HeadWiseFees_DateWise();
            f.Show();
            f.WindowState = FormWindowState.Maximized;
        }

        private void cmdUserWisewoStudent_Click(object sender, EventArgs e)
        {
            Reports.Print_UserWiseDailyCashCollectionWithoutStudent f = new Reports.Print_UserWiseDailyCashCollectionWithoutStudent();
            f.MdiParent = this.MdiParent;
            f.Show();
            f.WindowState = FormWindowState.Maximized;
        }

        private void cmdHeadWiseCollectionReport_Click(object sender, EventArgs e)
        {
            RDLC.CashCollectionReport.Print_HeadWiseCollectionReport f = new RDLC.CashCollectionReport.Print_HeadWiseCollectionReport();
            f.Show();
            f.WindowState = FormWindowState.Maximized;
        }


        private void cmdDailyCashReport_Click(object sender, EventArgs e)
        {
            // Top-level and non-modal like the head-wise report, so several daily cash report
            // windows can be open at once.
            DCR.Frm_DCR f = new DCR.Frm_DCR();
            f.Show();
            f.WindowState = FormWindowState.Maximized;
        }

        private void cmdSummeryFeesCollection_Click(object sender, EventArgs e)
        {
            DCR.Frm_Summary_Fees_Collection f = new DCR.Frm_Summary_Fees_Collection();
            f.Show();
            f.WindowState = FormWindowState.Maximized;
        }

        private void cmdAdmissionCount_Click(object sender, EventArgs e)
        {
            RDLC.AdmissionCount.Print_Admission_Count_GroupWise f = new RDLC.AdmissionCount.Print_Admission_Count_GroupWise();
            f.Show();
            f.WindowState = FormWindowState.Maximized;
        }

        private void cmdAdmissionCountAffiliation_Click(object sender, EventArgs e)
        {
            RDLC.AdmissionCount.Print_Admission_Affiliation f = new RDLC.AdmissionCount.Print_Admission_Affiliation();
            f.Show();
            f.WindowState = FormWindowState.Maximized;
        }

        private void cmdCancelledReceiptReport_Click(object sender, EventArgs e)
        {
            RDLC.CancelReport.Frm_Receipt_Cancel_Report f = new RDLC.CancelReport.Frm_Receipt_Cancel_Report();
            f.Show();
            f.WindowState = FormWindowState.Maximized;
        }

        private void cmdSchoolBusBalanceFeesClassWise_Click(object sender, EventArgs e)
        {
            // Unlike the other two bus reports, this dialog opens at the size its own form
            // defines, since WindowState is not set.
            School_Bus.PrintSchoolBusFeesBalance f = new School_Bus.PrintSchoolBusFeesBalance();
            f.ShowDialog();
        }

        private void cmdSchoolBusRegister_Click(object sender, EventArgs e)
        {
            School_Bus.FrmClassWiseBusFacility f = new School_Bus.FrmClassWiseBusFacility();
            // WindowState is set before ShowDialog because ShowDialog does not return until the
            // dialog is closed, so a later assignment would only reach a closed form.
            f.WindowState = FormWindowState.Maximized;
            f.ShowDialog();
        }

        private void cmdSchoolBusBalanceFeesAll_Click(object sender, EventArgs e)
        {
            School_Bus.PrintSchoolBusFeesBalanceAll f = new School_Bus.PrintSchoolBusFeesBalanceAll();
            f.WindowState = FormWindowState.Maximized;
            f.ShowDialog();
        }

        private void cmdAdmissionFeesBalanceAll_Click(object sender, EventArgs e)
        {
            Reports.Print_Admission_Fees_BalanceAll f = new Reports.Print_Admission_Fees_BalanceAll();
            f.WindowState = FormWindowState.Maximized;
            f.ShowDialog();
        }

        private void cmdCourseWiseHeadWise_Click(object sender, EventArgs e)
        {
            Reports.Audit.Frm_CourseWise_HeadWise f = new Reports.Audit.Frm_CourseWise_HeadWise();
            // The audit reports open modally at their own designed size.
            f.ShowDialog();
        }

        private void cmdSectionWiseAuditReport_Click(object sender, EventArgs e)
        {
            Reports.Audit.Frm_SectionWise_HeadWise f = new Reports.Audit.Frm_SectionWise_HeadWise();
            f.ShowDialog();
        }

        private void cmdSectionWiseSummery_Click(object sender, EventArgs e)
        {
            Reports.Audit.Frm_SectionWiseSummary f = new Reports.Audit.Frm_SectionWiseSummary();
            f.ShowDialog();
        }

        private void cmdICardPrint_Click(object sender, EventArgs e)
        {
            ICARD.Frm_ICard f = new ICARD.Frm_ICard();
            f.ShowDialog();
        }

        private void cmdAdmissionFeesBalanceSummery_Click(object sender, EventArgs e)
        {
            Reports.Print_Admission_Fees_BalanceSummery f = new Reports.Print_Admission_Fees_BalanceSummery();
            f.WindowState = FormWindowState.Maximized;
            f.ShowDialog();
        }

        private void cmdAdmissionFeesYearlySummary_Click(object sender, EventArgs e)
        {
            Reports.AdmissionFees_Yearly_Summary.Print_AdmissionFees_Yearly_Summary f = new Reports.AdmissionFees_Yearly_Summary.Print_AdmissionFees_Yearly_Summary();
            f.ShowDialog();
        }

        private void cmdPaymentTypeWiseReport_Click(object sender, EventArgs e)
        {
            // Modal like the audit reports beside it in panel4.
            Admin_Reports.AuditReports.Report_PaymentTypeWiseReport f = new Admin_Reports.AuditReports.Report_PaymentTypeWiseReport();
            f.ShowDialog();
        }

        private void cmdAdmissionCountCategoryWise_Click(object sender, EventArgs e)
        {
            RDLC.AdmissionCount.Print_Admission_CategoryWise f = new RDLC.AdmissionCount.Print_Admission_CategoryWise();
            f.Show();
            f.WindowState = FormWindowState.Maximized;
        }

        private void cmdNEWCLASSWISEADMISSIONLIST_Click(object sender, EventArgs e)
        {

            // Non-modal and top-level, unlike the older class-wise list above, which opens as a
            // dialog.
            Reports.AdmissionList.Print_AdmissionListClassWise f = new Reports.AdmissionList.Print_AdmissionListClassWise();
            f.Show();
            f.WindowState = FormWindowState.Maximized;
        }

        private void cmdGeneralRegister_Click(object sender, EventArgs e)
        {
            // Opened top-level and maximized without blocking the menu.
            PraveshNirgam.frm_PraveshNirgam f = new PraveshNirgam.frm_PraveshNirgam();
            f.Show();
            f.WindowState = FormWindowState.Maximized;
           
        }

        private void tableLayoutPanel1_Paint(object sender, PaintEventArgs e)
        {

        }

        private void cmdExamFeesBalanceCourseWise_Click(object sender, EventArgs e)
        {
            // Same MDI-child pattern as the course-wise examination fee button, for the balance
            // report.
            Reports.Print_ExaminationFees_CourseWise_BalanceFees f = new Reports.Print_ExaminationFees_CourseWise_BalanceFees();
            f.MdiParent = this.MdiParent;
            f.Show();
            f.WindowState = FormWindowState.Maximized;
        }

        private void cmdAdmissionFeeStructure_Click(object sender, EventArgs e)
        {
            // Maximized modal like the admission fee balance dialogs, with the state set before
            // ShowDialog for the same reason.
            Reports.FeeStructure.Print_Fee_Structure f = new Reports.FeeStructure.Print_Fee_Structure();
            f.WindowState = FormWindowState.Maximized;
            f.ShowDialog();
        }

        protected override void Dispose(bool disposing)
        {
            // Managed components are released only when called through Dispose(), where disposing
            // is true; on the finalizer path only the base class runs.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // Runs on both paths; the Form base class disposes the child controls held in its
            // Controls collection.
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates every control, suspends layout on each container, sets properties, wires each
        /// button's Click to its handler by method name, then resumes layout, so renaming a handler
        /// means renaming it here too. Buttons in a panel are placed absolutely below a 29-pixel
        /// title label, 35 pixels high with 6-pixel gaps, which gives 41-pixel steps: the eighth
        /// button in panel1 sits at 38 + 7 × 41 = 325.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Frm_Reports));
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.cmdCancelledReceiptReport = new System.Windows.Forms.Button();
            this.cmdSummeryFeesCollection = new System.Windows.Forms.Button();
            this.cmdDailyCashReport = new System.Windows.Forms.Button();
            this.cmdSimpleCashCollection = new System.Windows.Forms.Button();
            this.cmdCashCollInDateRange = new System.Windows.Forms.Button();
            this.cmdUserWisewoStudent = new System.Windows.Forms.Button();
            this.cmdUserWiseDailyCashCollection = new System.Windows.Forms.Button();
            this.cmdDailyCashCollection = new System.Windows.Forms.Button();
            this.label2 = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            this.cmdAdmissionCountCategoryWise = new System.Windows.Forms.Button();
            this.cmdRollNumberWiseAdmList = new System.Windows.Forms.Button();
            this.cmdICardPrint = new System.Windows.Forms.Button();
            this.cmdAdmissionCountAffiliation = new System.Windows.Forms.Button();
            this.cmdAdmissionCount = new System.Windows.Forms.Button();
            this.cmdNEWCLASSWISEADMISSIONLIST = new System.Windows.Forms.Button();
            this.cmdClassWiseAdmissionList = new System.Windows.Forms.Button();
            this.label3 = new System.Windows.Forms.Label();
            this.panel3 = new System.Windows.Forms.Panel();
            this.panel6 = new System.Windows.Forms.Panel();
            this.cmdExamFeesBalanceCourseWise = new System.Windows.Forms.Button();
            this.cmdExamFeesCourseWise = new System.Windows.Forms.Button();
            this.cmdAdmissionFeeStructure = new System.Windows.Forms.Button();
            this.cmdAdmissionFeesYearlySummary = new System.Windows.Forms.Button();
            this.cmdAdmissionFeesBalanceSummery = new System.Windows.Forms.Button();
            this.cmdAdmissionFeesBalanceAll = new System.Windows.Forms.Button();
            this.cmdAdmissionFeesBal = new System.Windows.Forms.Button();
            this.label4 = new System.Windows.Forms.Label();
            this.cmdClose = new System.Windows.Forms.Button();
            this.flowLayoutPanel2 = new System.Windows.Forms.FlowLayoutPanel();
            this.AdminCashCollection = new System.Windows.Forms.Panel();
            this.cmdDailyReportSectionWise = new System.Windows.Forms.Button();
            this.cmdGeneralRegister = new System.Windows.Forms.Button();
            this.cmdHeadWiseCollectionReport = new System.Windows.Forms.Button();
            this.cmdDateWiseClassWiseCollection = new System.Windows.Forms.Button();
            this.label5 = new System.Windows.Forms.Label();
            this.panel4 = new System.Windows.Forms.Panel();
            this.cmdSectionWiseSummery = new System.Windows.Forms.Button();
            this.cmdSectionWiseAuditReport = new System.Windows.Forms.Button();
            this.cmdCourseWiseHeadWise = new System.Windows.Forms.Button();
            this.cmdPaymentTypeWiseReport = new System.Windows.Forms.Button();
            this.cmdHeadWiseReport = new System.Windows.Forms.Button();
            this.label6 = new System.Windows.Forms.Label();
            this.panel5 = new System.Windows.Forms.Panel();
            this.cmdSchoolBusRegister = new System.Windows.Forms.Button();
            this.cmdSchoolBusBalanceFeesAll = new System.Windows.Forms.Button();
            this.cmdSchoolBusBalanceFeesClassWise = new System.Windows.Forms.Button();
            this.label7 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.flowLayoutPanel1.SuspendLayout();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel3.SuspendLayout();
            this.panel6.SuspendLayout();
            this.flowLayoutPanel2.SuspendLayout();
            this.AdminCashCollection.SuspendLayout();
            this.panel4.SuspendLayout();
            this.panel5.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.SuspendLayout();
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.Controls.Add(this.panel1);
            this.flowLayoutPanel1.Controls.Add(this.panel2);
            this.flowLayoutPanel1.Controls.Add(this.panel3);
            this.flowLayoutPanel1.Location = new System.Drawing.Point(7, 6);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Size = new System.Drawing.Size(945, 383);
            this.flowLayoutPanel1.TabIndex = 1;
            // 
            // panel1
            // 
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel1.Controls.Add(this.cmdCancelledReceiptReport);
            this.panel1.Controls.Add(this.cmdSummeryFeesCollection);
            this.panel1.Controls.Add(this.cmdDailyCashReport);
            this.panel1.Controls.Add(this.cmdSimpleCashCollection);
            this.panel1.Controls.Add(this.cmdCashCollInDateRange);
            this.panel1.Controls.Add(this.cmdUserWisewoStudent);
            this.panel1.Controls.Add(this.cmdUserWiseDailyCashCollection);
            this.panel1.Controls.Add(this.cmdDailyCashCollection);
            this.panel1.Controls.Add(this.label2);
            this.panel1.Location = new System.Drawing.Point(3, 3);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(303, 372);
            this.panel1.TabIndex = 0;
            // 
            // cmdCancelledReceiptReport
            // 
            this.cmdCancelledReceiptReport.Cursor = System.Windows.Forms.Cursors.Hand;
            this.cmdCancelledReceiptReport.FlatAppearance.BorderColor = System.Drawing.Color.Red;
            this.cmdCancelledReceiptReport.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Gold;
            this.cmdCancelledReceiptReport.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cmdCancelledReceiptReport.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmdCancelledReceiptReport.ForeColor = System.Drawing.Color.Maroon;
            this.cmdCancelledReceiptReport.Location = new System.Drawing.Point(3, 325);
            this.cmdCancelledReceiptReport.Name = "cmdCancelledReceiptReport";
            this.cmdCancelledReceiptReport.Size = new System.Drawing.Size(295, 35);
            this.cmdCancelledReceiptReport.TabIndex = 7;
            this.cmdCancelledReceiptReport.Text = "CANCELLED RECEIPT REPORT";
            this.cmdCancelledReceiptReport.UseVisualStyleBackColor = true;
            this.cmdCancelledReceiptReport.Click += new System.EventHandler(this.cmdCancelledReceiptReport_Click);
            // 
            // cmdSummeryFeesCollection
            // 
            this.cmdSummeryFeesCollection.Cursor = System.Windows.Forms.Cursors.Hand;
            this.cmdSummeryFeesCollection.FlatAppearance.BorderColor = System.Drawing.Color.Red;
            this.cmdSummeryFeesCollection.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Gold;
            this.cmdSummeryFeesCollection.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cmdSummeryFeesCollection.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmdSummeryFeesCollection.ForeColor = System.Drawing.Color.Maroon;
            this.cmdSummeryFeesCollection.Location = new System.Drawing.Point(3, 284);
            this.cmdSummeryFeesCollection.Name = "cmdSummeryFeesCollection";
            this.cmdSummeryFeesCollection.Size = new System.Drawing.Size(295, 35);
            this.cmdSummeryFeesCollection.TabIndex = 6;
            this.cmdSummeryFeesCollection.Text = "SUMMERY FEES COLLECTION";
            this.cmdSummeryFeesCollection.UseVisualStyleBackColor = true;
            this.cmdSummeryFeesCollection.Click += new System.EventHandler(this.cmdSummeryFeesCollection_Click);
            // 
            // cmdDailyCashReport
            // 
            this.cmdDailyCashReport.Cursor = System.Windows.Forms.Cursors.Hand;
            this.cmdDailyCashReport.FlatAppearance.BorderColor = System.Drawing.Color.Red;
            this.cmdDailyCashReport.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Gold;
            this.cmdDailyCashReport.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cmdDailyCashReport.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmdDailyCashReport.ForeColor = System.Drawing.Color.Maroon;
            this.cmdDailyCashReport.Location = new System.Drawing.Point(3, 243);
            this.cmdDailyCashReport.Name = "cmdDailyCashReport";
            this.cmdDailyCashReport.Size = new System.Drawing.Size(295, 35);
            this.cmdDailyCashReport.TabIndex = 5;
            this.cmdDailyCashReport.Text = "DAILY CASH REPORT";
            this.cmdDailyCashReport.UseVisualStyleBackColor = true;
            this.cmdDailyCashReport.Click += new System.EventHandler(this.cmdDailyCashReport_Click);
            // 
            // cmdSimpleCashCollection
            // 
            this.cmdSimpleCashCollection.Cursor = System.Windows.Forms.Cursors.Hand;
            this.cmdSimpleCashCollection.FlatAppearance.BorderColor = System.Drawing.Color.Red;
            this.cmdSimpleCashCollection.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Gold;
            this.cmdSimpleCashCollection.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cmdSimpleCashCollection.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmdSimpleCashCollection.ForeColor = System.Drawing.Color.Maroon;
            this.cmdSimpleCashCollection.Location = new System.Drawing.Point(3, 202);
            this.cmdSimpleCashCollection.Name = "cmdSimpleCashCollection";
            this.cmdSimpleCashCollection.Size = new System.Drawing.Size(295, 35);
            this.cmdSimpleCashCollection.TabIndex = 4;
            this.cmdSimpleCashCollection.Text = "SIMPLE CASH COLLECTION";
            this.cmdSimpleCashCollection.UseVisualStyleBackColor = true;
            this.cmdSimpleCashCollection.Click += new System.EventHandler(this.cmdSimpleCashCollection_Click);
            // 
            // cmdCashCollInDateRange
            // 
            this.cmdCashCollInDateRange.Cursor = System.Windows.Forms.Cursors.Hand;
            this.cmdCashCollInDateRange.FlatAppearance.BorderColor = System.Drawing.Color.Red;
            this.cmdCashCollInDateRange.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Gold;
            this.cmdCashCollInDateRange.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cmdCashCollInDateRange.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmdCashCollInDateRange.ForeColor = System.Drawing.Color.Maroon;
            this.cmdCashCollInDateRange.Location = new System.Drawing.Point(3, 161);
            this.cmdCashCollInDateRange.Name = "cmdCashCollInDateRange";
            this.cmdCashCollInDateRange.Size = new System.Drawing.Size(295, 35);
            this.cmdCashCollInDateRange.TabIndex = 3;
            this.cmdCashCollInDateRange.Text = "CASH COLLECTION IN DATE RANGE";
            this.cmdCashCollInDateRange.UseVisualStyleBackColor = true;
            this.cmdCashCollInDateRange.Click += new System.EventHandler(this.cmdCashCollInDateRange_Click);
            // 
            // cmdUserWisewoStudent
            // 
            this.cmdUserWisewoStudent.Cursor = System.Windows.Forms.Cursors.Hand;
            this.cmdUserWisewoStudent.FlatAppearance.BorderColor = System.Drawing.Color.Red;
            this.cmdUserWisewoStudent.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Gold;
            this.cmdUserWisewoStudent.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cmdUserWisewoStudent.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmdUserWisewoStudent.ForeColor = System.Drawing.Color.Maroon;
            this.cmdUserWisewoStudent.Location = new System.Drawing.Point(3, 120);
            this.cmdUserWisewoStudent.Name = "cmdUserWisewoStudent";
            this.cmdUserWisewoStudent.Size = new System.Drawing.Size(295, 35);
            this.cmdUserWisewoStudent.TabIndex = 2;
            this.cmdUserWisewoStudent.Text = "USER WISE CASH W/O STUDENT";
            this.cmdUserWisewoStudent.UseVisualStyleBackColor = true;
            this.cmdUserWisewoStudent.Click += new System.EventHandler(this.cmdUserWisewoStudent_Click);
            // 
            // cmdUserWiseDailyCashCollection
            // 
            this.cmdUserWiseDailyCashCollection.Cursor = System.Windows.Forms.Cursors.Hand;
            this.cmdUserWiseDailyCashCollection.FlatAppearance.BorderColor = System.Drawing.Color.Red;
            this.cmdUserWiseDailyCashCollection.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Gold;
            this.cmdUserWiseDailyCashCollection.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cmdUserWiseDailyCashCollection.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmdUserWiseDailyCashCollection.ForeColor = System.Drawing.Color.Maroon;
            this.cmdUserWiseDailyCashCollection.Location = new System.Drawing.Point(3, 79);
            this.cmdUserWiseDailyCashCollection.Name = "cmdUserWiseDailyCashCollection";
            this.cmdUserWiseDailyCashCollection.Size = new System.Drawing.Size(295, 35);
            this.cmdUserWiseDailyCashCollection.TabIndex = 1;
            this.cmdUserWiseDailyCashCollection.Text = "USER WISE DAILY CASH COLLECTION";
            this.cmdUserWiseDailyCashCollection.UseVisualStyleBackColor = true;
            this.cmdUserWiseDailyCashCollection.Click += new System.EventHandler(this.cmdUserWiseDailyCashCollection_Click);
            // 
            // cmdDailyCashCollection
            // 
            this.cmdDailyCashCollection.Cursor = System.Windows.Forms.Cursors.Hand;
            this.cmdDailyCashCollection.FlatAppearance.BorderColor = System.Drawing.Color.Red;
            this.cmdDailyCashCollection.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Gold;
            this.cmdDailyCashCollection.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cmdDailyCashCollection.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmdDailyCashCollection.ForeColor = System.Drawing.Color.Maroon;
            this.cmdDailyCashCollection.Location = new System.Drawing.Point(3, 38);
            this.cmdDailyCashCollection.Name = "cmdDailyCashCollection";
            this.cmdDailyCashCollection.Size = new System.Drawing.Size(295, 35);
            this.cmdDailyCashCollection.TabIndex = 0;
            this.cmdDailyCashCollection.Text = "DAILY CASH COLLECTION ALL";
            this.cmdDailyCashCollection.UseVisualStyleBackColor = true;
            this.cmdDailyCashCollection.Click += new System.EventHandler(this.cmdDailyCashCollection_Click);
            // 
            // label2
            // 
            this.label2.BackColor = System.Drawing.Color.Purple;
            this.label2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label2.Dock = System.Windows.Forms.DockStyle.Top;
            this.label2.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.ForeColor = System.Drawing.Color.White;
            this.label2.Location = new System.Drawing.Point(0, 0);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(301, 29);
            this.label2.TabIndex = 0;
            this.label2.Text = "Cash Collection Reports";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // panel2
            // 
            this.panel2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel2.Controls.Add(this.cmdAdmissionCountCategoryWise);
            this.panel2.Controls.Add(this.cmdRollNumberWiseAdmList);
            this.panel2.Controls.Add(this.cmdICardPrint);
            this.panel2.Controls.Add(this.cmdAdmissionCountAffiliation);
            this.panel2.Controls.Add(this.cmdAdmissionCount);
            this.panel2.Controls.Add(this.cmdNEWCLASSWISEADMISSIONLIST);
            this.panel2.Controls.Add(this.cmdClassWiseAdmissionList);
            this.panel2.Controls.Add(this.label3);
            this.panel2.Location = new System.Drawing.Point(312, 3);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(306, 372);
            this.panel2.TabIndex = 1;
            // 
            // cmdAdmissionCountCategoryWise
            // 
            this.cmdAdmissionCountCategoryWise.Cursor = System.Windows.Forms.Cursors.Hand;
            this.cmdAdmissionCountCategoryWise.FlatAppearance.BorderColor = System.Drawing.Color.Red;
            this.cmdAdmissionCountCategoryWise.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Gold;
            this.cmdAdmissionCountCategoryWise.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cmdAdmissionCountCategoryWise.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmdAdmissionCountCategoryWise.ForeColor = System.Drawing.Color.Maroon;
            this.cmdAdmissionCountCategoryWise.Location = new System.Drawing.Point(3, 243);
            this.cmdAdmissionCountCategoryWise.Name = "cmdAdmissionCountCategoryWise";
            this.cmdAdmissionCountCategoryWise.Size = new System.Drawing.Size(295, 35);
            this.cmdAdmissionCountCategoryWise.TabIndex = 4;
            this.cmdAdmissionCountCategoryWise.Text = "ADMISSION COUNT CATEGORY [M&&F]";
            this.cmdAdmissionCountCategoryWise.UseVisualStyleBackColor = true;
            this.cmdAdmissionCountCategoryWise.Click += new System.EventHandler(this.cmdAdmissionCountCategoryWise_Click);
            // 
            // cmdRollNumberWiseAdmList
            // 
            this.cmdRollNumberWiseAdmList.Cursor = System.Windows.Forms.Cursors.Hand;
            this.cmdRollNumberWiseAdmList.FlatAppearance.BorderColor = System.Drawing.Color.Red;
            this.cmdRollNumberWiseAdmList.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Gold;
            this.cmdRollNumberWiseAdmList.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cmdRollNumberWiseAdmList.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmdRollNumberWiseAdmList.ForeColor = System.Drawing.Color.Maroon;
            this.cmdRollNumberWiseAdmList.Location = new System.Drawing.Point(3, 120);
            this.cmdRollNumberWiseAdmList.Name = "cmdRollNumberWiseAdmList";
            this.cmdRollNumberWiseAdmList.Size = new System.Drawing.Size(295, 35);
            this.cmdRollNumberWiseAdmList.TabIndex = 1;
            this.cmdRollNumberWiseAdmList.Text = "ROLL NO. WISE ADMI.LIST";
            this.cmdRollNumberWiseAdmList.UseVisualStyleBackColor = true;
            this.cmdRollNumberWiseAdmList.Click += new System.EventHandler(this.cmdRollNumberWiseAdmList_Click);
            // 
            // cmdICardPrint
            // 
            this.cmdICardPrint.Cursor = System.Windows.Forms.Cursors.Hand;
            this.cmdICardPrint.FlatAppearance.BorderColor = System.Drawing.Color.Red;
            this.cmdICardPrint.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Gold;
            this.cmdICardPrint.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cmdICardPrint.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmdICardPrint.ForeColor = System.Drawing.Color.Maroon;
            this.cmdICardPrint.Location = new System.Drawing.Point(3, 325);
            this.cmdICardPrint.Name = "cmdICardPrint";
            this.cmdICardPrint.Size = new System.Drawing.Size(295, 35);
            this.cmdICardPrint.TabIndex = 2;
            this.cmdICardPrint.Text = "ICARD PRINT (Trial Mode)";
            this.cmdICardPrint.UseVisualStyleBackColor = true;
            this.cmdICardPrint.Click += new System.EventHandler(this.cmdICardPrint_Click);
            // 
            // cmdAdmissionCountAffiliation
            // 
            this.cmdAdmissionCountAffiliation.Cursor = System.Windows.Forms.Cursors.Hand;
            this.cmdAdmissionCountAffiliation.FlatAppearance.BorderColor = System.Drawing.Color.Red;
            this.cmdAdmissionCountAffiliation.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Gold;
            this.cmdAdmissionCountAffiliation.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cmdAdmissionCountAffiliation.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmdAdmissionCountAffiliation.ForeColor = System.Drawing.Color.Maroon;
            this.cmdAdmissionCountAffiliation.Location = new System.Drawing.Point(3, 202);
            this.cmdAdmissionCountAffiliation.Name = "cmdAdmissionCountAffiliation";
            this.cmdAdmissionCountAffiliation.Size = new System.Drawing.Size(295, 35);
            this.cmdAdmissionCountAffiliation.TabIndex = 3;
            this.cmdAdmissionCountAffiliation.Text = "ADMISSION COUNT FEES TYPE [M&&F]";
            this.cmdAdmissionCountAffiliation.UseVisualStyleBackColor = true;
            this.cmdAdmissionCountAffiliation.Click += new System.EventHandler(this.cmdAdmissionCountAffiliation_Click);
            // 
            // cmdAdmissionCount
            // 
            this.cmdAdmissionCount.Cursor = System.Windows.Forms.Cursors.Hand;
            this.cmdAdmissionCount.FlatAppearance.BorderColor = System.Drawing.Color.Red;
            this.cmdAdmissionCount.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Gold;
            this.cmdAdmissionCount.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cmdAdmissionCount.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmdAdmissionCount.ForeColor = System.Drawing.Color.Maroon;
            this.cmdAdmissionCount.Location = new System.Drawing.Point(3, 161);
            this.cmdAdmissionCount.Name = "cmdAdmissionCount";
            this.cmdAdmissionCount.Size = new System.Drawing.Size(295, 35);
            this.cmdAdmissionCount.TabIndex = 2;
            this.cmdAdmissionCount.Text = "ADMISSION COUNT";
            this.cmdAdmissionCount.UseVisualStyleBackColor = true;
            this.cmdAdmissionCount.Click += new System.EventHandler(this.cmdAdmissionCount_Click);
            // 
            // cmdNEWCLASSWISEADMISSIONLIST
            // 
            this.cmdNEWCLASSWISEADMISSIONLIST.Cursor = System.Windows.Forms.Cursors.Hand;
            this.cmdNEWCLASSWISEADMISSIONLIST.FlatAppearance.BorderColor = System.Drawing.Color.Red;
            this.cmdNEWCLASSWISEADMISSIONLIST.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Gold;
            this.cmdNEWCLASSWISEADMISSIONLIST.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cmdNEWCLASSWISEADMISSIONLIST.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmdNEWCLASSWISEADMISSIONLIST.ForeColor = System.Drawing.Color.Maroon;
            this.cmdNEWCLASSWISEADMISSIONLIST.Location = new System.Drawing.Point(3, 79);
            this.cmdNEWCLASSWISEADMISSIONLIST.Name = "cmdNEWCLASSWISEADMISSIONLIST";
            this.cmdNEWCLASSWISEADMISSIONLIST.Size = new System.Drawing.Size(295, 35);
            this.cmdNEWCLASSWISEADMISSIONLIST.TabIndex = 0;
            this.cmdNEWCLASSWISEADMISSIONLIST.Text = "NEW CLASS WISE ADMISSION LIST";
            this.cmdNEWCLASSWISEADMISSIONLIST.UseVisualStyleBackColor = true;
            this.cmdNEWCLASSWISEADMISSIONLIST.Click += new System.EventHandler(this.cmdNEWCLASSWISEADMISSIONLIST_Click);
            // 
            // cmdClassWiseAdmissionList
            // 
            this.cmdClassWiseAdmissionList.Cursor = System.Windows.Forms.Cursors.Hand;
            this.cmdClassWiseAdmissionList.FlatAppearance.BorderColor = System.Drawing.Color.Red;
            this.cmdClassWiseAdmissionList.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Gold;
            this.cmdClassWiseAdmissionList.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cmdClassWiseAdmissionList.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmdClassWiseAdmissionList.ForeColor = System.Drawing.Color.Maroon;
            this.cmdClassWiseAdmissionList.Location = new System.Drawing.Point(3, 38);
            this.cmdClassWiseAdmissionList.Name = "cmdClassWiseAdmissionList";
            this.cmdClassWiseAdmissionList.Size = new System.Drawing.Size(295, 35);
            this.cmdClassWiseAdmissionList.TabIndex = 0;
            this.cmdClassWiseAdmissionList.Text = "CLASS WISE ADMISSION LIST";
            this.cmdClassWiseAdmissionList.UseVisualStyleBackColor = true;
            this.cmdClassWiseAdmissionList.Click += new System.EventHandler(this.cmdClassWiseAdmissionList_Click);
            // 
            // label3
            // 
            this.label3.BackColor = System.Drawing.Color.Purple;
            this.label3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label3.Dock = System.Windows.Forms.DockStyle.Top;
            this.label3.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.ForeColor = System.Drawing.Color.White;
            this.label3.Location = new System.Drawing.Point(0, 0);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(304, 29);
            this.label3.TabIndex = 0;
            this.label3.Text = "Academic Reports";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // panel3
            // 
            this.panel3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel3.Controls.Add(this.panel6);
            this.panel3.Controls.Add(this.cmdAdmissionFeeStructure);
            this.panel3.Controls.Add(this.cmdAdmissionFeesYearlySummary);
            this.panel3.Controls.Add(this.cmdAdmissionFeesBalanceSummery);
            this.panel3.Controls.Add(this.cmdAdmissionFeesBalanceAll);
            this.panel3.Controls.Add(this.cmdAdmissionFeesBal);
            this.panel3.Controls.Add(this.label4);
            this.panel3.Location = new System.Drawing.Point(624, 3);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(309, 372);
            this.panel3.TabIndex = 2;
            // 
            // panel6
            // 
            this.panel6.BackColor = System.Drawing.Color.Gainsboro;
            this.panel6.Controls.Add(this.cmdExamFeesBalanceCourseWise);
            this.panel6.Controls.Add(this.cmdExamFeesCourseWise);
            this.panel6.Location = new System.Drawing.Point(0, 35);
            this.panel6.Name = "panel6";
            this.panel6.Size = new System.Drawing.Size(307, 81);
            this.panel6.TabIndex = 7;
            // 
            // cmdExamFeesBalanceCourseWise
            // 
            this.cmdExamFeesBalanceCourseWise.BackColor = System.Drawing.Color.White;
            this.cmdExamFeesBalanceCourseWise.Cursor = System.Windows.Forms.Cursors.Hand;
            this.cmdExamFeesBalanceCourseWise.FlatAppearance.BorderColor = System.Drawing.Color.Red;
            this.cmdExamFeesBalanceCourseWise.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Gold;
            this.cmdExamFeesBalanceCourseWise.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cmdExamFeesBalanceCourseWise.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmdExamFeesBalanceCourseWise.ForeColor = System.Drawing.Color.Maroon;
            this.cmdExamFeesBalanceCourseWise.Location = new System.Drawing.Point(5, 44);
            this.cmdExamFeesBalanceCourseWise.Name = "cmdExamFeesBalanceCourseWise";
            this.cmdExamFeesBalanceCourseWise.Size = new System.Drawing.Size(295, 32);
            this.cmdExamFeesBalanceCourseWise.TabIndex = 5;
            this.cmdExamFeesBalanceCourseWise.Text = "EXAMINATION FEES BALANCE";
            this.cmdExamFeesBalanceCourseWise.UseVisualStyleBackColor = false;
            this.cmdExamFeesBalanceCourseWise.Click += new System.EventHandler(this.cmdExamFeesBalanceCourseWise_Click);
            // 
            // cmdExamFeesCourseWise
            // 
            this.cmdExamFeesCourseWise.BackColor = System.Drawing.Color.White;
            this.cmdExamFeesCourseWise.Cursor = System.Windows.Forms.Cursors.Hand;
            this.cmdExamFeesCourseWise.FlatAppearance.BorderColor = System.Drawing.Color.Red;
            this.cmdExamFeesCourseWise.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Gold;
            this.cmdExamFeesCourseWise.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cmdExamFeesCourseWise.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmdExamFeesCourseWise.ForeColor = System.Drawing.Color.Maroon;
            this.cmdExamFeesCourseWise.Location = new System.Drawing.Point(5, 6);
            this.cmdExamFeesCourseWise.Name = "cmdExamFeesCourseWise";
            this.cmdExamFeesCourseWise.Size = new System.Drawing.Size(295, 32);
            this.cmdExamFeesCourseWise.TabIndex = 0;
            this.cmdExamFeesCourseWise.Text = "EXAMINATION FEES COURSE WISE";
            this.cmdExamFeesCourseWise.UseVisualStyleBackColor = false;
            this.cmdExamFeesCourseWise.Click += new System.EventHandler(this.cmdExamFeesCourseWise_Click);
            // 
            // cmdAdmissionFeeStructure
            // 
            this.cmdAdmissionFeeStructure.Cursor = System.Windows.Forms.Cursors.Hand;
            this.cmdAdmissionFeeStructure.FlatAppearance.BorderColor = System.Drawing.Color.Red;
            this.cmdAdmissionFeeStructure.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Gold;
            this.cmdAdmissionFeeStructure.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cmdAdmissionFeeStructure.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmdAdmissionFeeStructure.ForeColor = System.Drawing.Color.Maroon;
            this.cmdAdmissionFeeStructure.Location = new System.Drawing.Point(3, 284);
            this.cmdAdmissionFeeStructure.Name = "cmdAdmissionFeeStructure";
            this.cmdAdmissionFeeStructure.Size = new System.Drawing.Size(300, 35);
            this.cmdAdmissionFeeStructure.TabIndex = 4;
            this.cmdAdmissionFeeStructure.Text = "Print Admission Fee Structure";
            this.cmdAdmissionFeeStructure.UseVisualStyleBackColor = true;
            this.cmdAdmissionFeeStructure.Click += new System.EventHandler(this.cmdAdmissionFeeStructure_Click);
            // 
            // cmdAdmissionFeesYearlySummary
            // 
            this.cmdAdmissionFeesYearlySummary.Cursor = System.Windows.Forms.Cursors.Hand;
            this.cmdAdmissionFeesYearlySummary.FlatAppearance.BorderColor = System.Drawing.Color.Red;
            this.cmdAdmissionFeesYearlySummary.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Gold;
            this.cmdAdmissionFeesYearlySummary.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cmdAdmissionFeesYearlySummary.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmdAdmissionFeesYearlySummary.ForeColor = System.Drawing.Color.Maroon;
            this.cmdAdmissionFeesYearlySummary.Location = new System.Drawing.Point(3, 325);
            this.cmdAdmissionFeesYearlySummary.Name = "cmdAdmissionFeesYearlySummary";
            this.cmdAdmissionFeesYearlySummary.Size = new System.Drawing.Size(300, 35);
            this.cmdAdmissionFeesYearlySummary.TabIndex = 4;
            this.cmdAdmissionFeesYearlySummary.Text = "Admission Fees Yearly Summary";
            this.cmdAdmissionFeesYearlySummary.UseVisualStyleBackColor = true;
            this.cmdAdmissionFeesYearlySummary.Click += new System.EventHandler(this.cmdAdmissionFeesYearlySummary_Click);
            // 
            // cmdAdmissionFeesBalanceSummery
            // 
            this.cmdAdmissionFeesBalanceSummery.Cursor = System.Windows.Forms.Cursors.Hand;
            this.cmdAdmissionFeesBalanceSummery.FlatAppearance.BorderColor = System.Drawing.Color.Red;
            this.cmdAdmissionFeesBalanceSummery.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Gold;
            this.cmdAdmissionFeesBalanceSummery.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cmdAdmissionFeesBalanceSummery.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmdAdmissionFeesBalanceSummery.ForeColor = System.Drawing.Color.Maroon;
            this.cmdAdmissionFeesBalanceSummery.Location = new System.Drawing.Point(3, 202);
            this.cmdAdmissionFeesBalanceSummery.Name = "cmdAdmissionFeesBalanceSummery";
            this.cmdAdmissionFeesBalanceSummery.Size = new System.Drawing.Size(300, 35);
            this.cmdAdmissionFeesBalanceSummery.TabIndex = 3;
            this.cmdAdmissionFeesBalanceSummery.Text = "ADMISSION FEES BALANCE SUMMERY";
            this.cmdAdmissionFeesBalanceSummery.UseVisualStyleBackColor = true;
            this.cmdAdmissionFeesBalanceSummery.Click += new System.EventHandler(this.cmdAdmissionFeesBalanceSummery_Click);
            // 
            // cmdAdmissionFeesBalanceAll
            // 
            this.cmdAdmissionFeesBalanceAll.Cursor = System.Windows.Forms.Cursors.Hand;
            this.cmdAdmissionFeesBalanceAll.FlatAppearance.BorderColor = System.Drawing.Color.Red;
            this.cmdAdmissionFeesBalanceAll.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Gold;
            this.cmdAdmissionFeesBalanceAll.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cmdAdmissionFeesBalanceAll.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmdAdmissionFeesBalanceAll.ForeColor = System.Drawing.Color.Maroon;
            this.cmdAdmissionFeesBalanceAll.Location = new System.Drawing.Point(3, 161);
            this.cmdAdmissionFeesBalanceAll.Name = "cmdAdmissionFeesBalanceAll";
            this.cmdAdmissionFeesBalanceAll.Size = new System.Drawing.Size(300, 35);
            this.cmdAdmissionFeesBalanceAll.TabIndex = 2;
            this.cmdAdmissionFeesBalanceAll.Text = "ADMISSION FEES BALANCE ALL";
            this.cmdAdmissionFeesBalanceAll.UseVisualStyleBackColor = true;
            this.cmdAdmissionFeesBalanceAll.Click += new System.EventHandler(this.cmdAdmissionFeesBalanceAll_Click);
            // 
            // cmdAdmissionFeesBal
            // 
            this.cmdAdmissionFeesBal.Cursor = System.Windows.Forms.Cursors.Hand;
            this.cmdAdmissionFeesBal.FlatAppearance.BorderColor = System.Drawing.Color.Red;
            this.cmdAdmissionFeesBal.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Gold;
            this.cmdAdmissionFeesBal.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cmdAdmissionFeesBal.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmdAdmissionFeesBal.ForeColor = System.Drawing.Color.Maroon;
            this.cmdAdmissionFeesBal.Location = new System.Drawing.Point(3, 120);
            this.cmdAdmissionFeesBal.Name = "cmdAdmissionFeesBal";
            this.cmdAdmissionFeesBal.Size = new System.Drawing.Size(300, 35);
            this.cmdAdmissionFeesBal.TabIndex = 1;
            this.cmdAdmissionFeesBal.Text = "ADMISSION FEES BALANCE CLASS WISE";
            this.cmdAdmissionFeesBal.UseVisualStyleBackColor = true;
            this.cmdAdmissionFeesBal.Click += new System.EventHandler(this.cmdAdmissionFeesBal_Click);
            // 
            // label4
            // 
            this.label4.BackColor = System.Drawing.Color.Purple;
            this.label4.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label4.Dock = System.Windows.Forms.DockStyle.Top;
            this.label4.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label4.ForeColor = System.Drawing.Color.White;
            this.label4.Location = new System.Drawing.Point(0, 0);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(307, 29);
            this.label4.TabIndex = 0;
            this.label4.Text = "Fees Reports";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // cmdClose
            // 
            this.cmdClose.BackColor = System.Drawing.Color.Red;
            this.cmdClose.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cmdClose.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.cmdClose.Font = new System.Drawing.Font("Verdana", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmdClose.ForeColor = System.Drawing.Color.White;
            this.cmdClose.Location = new System.Drawing.Point(1064, 8);
            this.cmdClose.Name = "cmdClose";
            this.cmdClose.Size = new System.Drawing.Size(149, 38);
            this.cmdClose.TabIndex = 2;
            this.cmdClose.Text = "&CLOSE";
            this.cmdClose.UseVisualStyleBackColor = false;
            this.cmdClose.Click += new System.EventHandler(this.cmdClose_Click);
            // 
            // flowLayoutPanel2
            // 
            this.flowLayoutPanel2.Controls.Add(this.AdminCashCollection);
            this.flowLayoutPanel2.Controls.Add(this.panel4);
            this.flowLayoutPanel2.Controls.Add(this.panel5);
            this.flowLayoutPanel2.Location = new System.Drawing.Point(7, 395);
            this.flowLayoutPanel2.Name = "flowLayoutPanel2";
            this.flowLayoutPanel2.Size = new System.Drawing.Size(945, 264);
            this.flowLayoutPanel2.TabIndex = 3;
            // 
            // AdminCashCollection
            // 
            this.AdminCashCollection.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.AdminCashCollection.Controls.Add(this.cmdDailyReportSectionWise);
            this.AdminCashCollection.Controls.Add(this.cmdGeneralRegister);
            this.AdminCashCollection.Controls.Add(this.cmdHeadWiseCollectionReport);
            this.AdminCashCollection.Controls.Add(this.cmdDateWiseClassWiseCollection);
            this.AdminCashCollection.Controls.Add(this.label5);
            this.AdminCashCollection.Location = new System.Drawing.Point(3, 3);
            this.AdminCashCollection.Name = "AdminCashCollection";
            this.AdminCashCollection.Size = new System.Drawing.Size(303, 255);
            this.AdminCashCollection.TabIndex = 0;
            // 
            // cmdDailyReportSectionWise
            // 
            this.cmdDailyReportSectionWise.Cursor = System.Windows.Forms.Cursors.Hand;
            this.cmdDailyReportSectionWise.FlatAppearance.BorderColor = System.Drawing.Color.Red;
            this.cmdDailyReportSectionWise.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Gold;
            this.cmdDailyReportSectionWise.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cmdDailyReportSectionWise.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmdDailyReportSectionWise.ForeColor = System.Drawing.Color.Maroon;
            this.cmdDailyReportSectionWise.Location = new System.Drawing.Point(3, 80);
            this.cmdDailyReportSectionWise.Name = "cmdDailyReportSectionWise";
            this.cmdDailyReportSectionWise.Size = new System.Drawing.Size(295, 35);
            this.cmdDailyReportSectionWise.TabIndex = 1;
            this.cmdDailyReportSectionWise.Text = "SECTION WISE";
            this.cmdDailyReportSectionWise.UseVisualStyleBackColor = true;
            this.cmdDailyReportSectionWise.Click += new System.EventHandler(this.cmdDailyReportSectionWise_Click);
            // 
            // cmdGeneralRegister
            // 
            this.cmdGeneralRegister.Cursor = System.Windows.Forms.Cursors.Hand;
            this.cmdGeneralRegister.FlatAppearance.BorderColor = System.Drawing.Color.Red;
            this.cmdGeneralRegister.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Gold;
            this.cmdGeneralRegister.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cmdGeneralRegister.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmdGeneralRegister.ForeColor = System.Drawing.Color.Maroon;
            this.cmdGeneralRegister.Location = new System.Drawing.Point(3, 203);
            this.cmdGeneralRegister.Name = "cmdGeneralRegister";
            this.cmdGeneralRegister.Size = new System.Drawing.Size(295, 35);
            this.cmdGeneralRegister.TabIndex = 3;
            this.cmdGeneralRegister.Text = "General Register";
            this.cmdGeneralRegister.UseVisualStyleBackColor = true;
            this.cmdGeneralRegister.Click += new System.EventHandler(this.cmdGeneralRegister_Click);
            // 
            // cmdHeadWiseCollectionReport
            // 
            this.cmdHeadWiseCollectionReport.Cursor = System.Windows.Forms.Cursors.Hand;
            this.cmdHeadWiseCollectionReport.FlatAppearance.BorderColor = System.Drawing.Color.Red;
            this.cmdHeadWiseCollectionReport.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Gold;
            this.cmdHeadWiseCollectionReport.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cmdHeadWiseCollectionReport.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmdHeadWiseCollectionReport.ForeColor = System.Drawing.Color.Maroon;
            this.cmdHeadWiseCollectionReport.Location = new System.Drawing.Point(3, 121);
            this.cmdHeadWiseCollectionReport.Name = "cmdHeadWiseCollectionReport";
            this.cmdHeadWiseCollectionReport.Size = new System.Drawing.Size(295, 35);
            this.cmdHeadWiseCollectionReport.TabIndex = 2;
            this.cmdHeadWiseCollectionReport.Text = "HEAD WISE COLLECTION REPORT";
            this.cmdHeadWiseCollectionReport.UseVisualStyleBackColor = true;
            this.cmdHeadWiseCollectionReport.Click += new System.EventHandler(this.cmdHeadWiseCollectionReport_Click);
            // 
            // cmdDateWiseClassWiseCollection
            // 
            this.cmdDateWiseClassWiseCollection.Cursor = System.Windows.Forms.Cursors.Hand;
            this.cmdDateWiseClassWiseCollection.FlatAppearance.BorderColor = System.Drawing.Color.Red;
            this.cmdDateWiseClassWiseCollection.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Gold;
            this.cmdDateWiseClassWiseCollection.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cmdDateWiseClassWiseCollection.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmdDateWiseClassWiseCollection.ForeColor = System.Drawing.Color.Maroon;
            this.cmdDateWiseClassWiseCollection.Location = new System.Drawing.Point(3, 39);
            this.cmdDateWiseClassWiseCollection.Name = "cmdDateWiseClassWiseCollection";
            this.cmdDateWiseClassWiseCollection.Size = new System.Drawing.Size(295, 35);
            this.cmdDateWiseClassWiseCollection.TabIndex = 0;
            this.cmdDateWiseClassWiseCollection.Text = "DATE WISE && CLASS WISE COLLECTION";
            this.cmdDateWiseClassWiseCollection.UseVisualStyleBackColor = true;
            this.cmdDateWiseClassWiseCollection.Click += new System.EventHandler(this.cmdDateWiseClassWiseCollection_Click);
            // 
            // label5
            // 
            this.label5.BackColor = System.Drawing.Color.Purple;
            this.label5.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label5.Dock = System.Windows.Forms.DockStyle.Top;
            this.label5.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label5.ForeColor = System.Drawing.Color.White;
            this.label5.Location = new System.Drawing.Point(0, 0);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(301, 29);
            this.label5.TabIndex = 0;
            this.label5.Text = "Cash Collection Reports";
            this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // panel4
            // 
            this.panel4.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel4.Controls.Add(this.cmdSectionWiseSummery);
            this.panel4.Controls.Add(this.cmdSectionWiseAuditReport);
            this.panel4.Controls.Add(this.cmdCourseWiseHeadWise);
            this.panel4.Controls.Add(this.cmdPaymentTypeWiseReport);
            this.panel4.Controls.Add(this.cmdHeadWiseReport);
            this.panel4.Controls.Add(this.label6);
            this.panel4.Location = new System.Drawing.Point(312, 3);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(306, 255);
            this.panel4.TabIndex = 1;
            // 
            // cmdSectionWiseSummery
            // 
            this.cmdSectionWiseSummery.Cursor = System.Windows.Forms.Cursors.Hand;
            this.cmdSectionWiseSummery.FlatAppearance.BorderColor = System.Drawing.Color.Red;
            this.cmdSectionWiseSummery.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Gold;
            this.cmdSectionWiseSummery.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cmdSectionWiseSummery.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmdSectionWiseSummery.ForeColor = System.Drawing.Color.Maroon;
            this.cmdSectionWiseSummery.Location = new System.Drawing.Point(6, 203);
            this.cmdSectionWiseSummery.Name = "cmdSectionWiseSummery";
            this.cmdSectionWiseSummery.Size = new System.Drawing.Size(295, 35);
            this.cmdSectionWiseSummery.TabIndex = 3;
            this.cmdSectionWiseSummery.Text = "SECTION WISE SUMMERY";
            this.cmdSectionWiseSummery.UseVisualStyleBackColor = true;
            this.cmdSectionWiseSummery.Click += new System.EventHandler(this.cmdSectionWiseSummery_Click);
            // 
            // cmdSectionWiseAuditReport
            // 
            this.cmdSectionWiseAuditReport.Cursor = System.Windows.Forms.Cursors.Hand;
            this.cmdSectionWiseAuditReport.FlatAppearance.BorderColor = System.Drawing.Color.Red;
            this.cmdSectionWiseAuditReport.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Gold;
            this.cmdSectionWiseAuditReport.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cmdSectionWiseAuditReport.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmdSectionWiseAuditReport.ForeColor = System.Drawing.Color.Maroon;
            this.cmdSectionWiseAuditReport.Location = new System.Drawing.Point(6, 162);
            this.cmdSectionWiseAuditReport.Name = "cmdSectionWiseAuditReport";
            this.cmdSectionWiseAuditReport.Size = new System.Drawing.Size(295, 35);
            this.cmdSectionWiseAuditReport.TabIndex = 2;
            this.cmdSectionWiseAuditReport.Text = "SECTION WISE AND HEAD WISE REPORT";
            this.cmdSectionWiseAuditReport.UseVisualStyleBackColor = true;
            this.cmdSectionWiseAuditReport.Click += new System.EventHandler(this.cmdSectionWiseAuditReport_Click);
            // 
            // cmdCourseWiseHeadWise
            // 
            this.cmdCourseWiseHeadWise.Cursor = System.Windows.Forms.Cursors.Hand;
            this.cmdCourseWiseHeadWise.FlatAppearance.BorderColor = System.Drawing.Color.Red;
            this.cmdCourseWiseHeadWise.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Gold;
            this.cmdCourseWiseHeadWise.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cmdCourseWiseHeadWise.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmdCourseWiseHeadWise.ForeColor = System.Drawing.Color.Maroon;
            this.cmdCourseWiseHeadWise.Location = new System.Drawing.Point(6, 121);
            this.cmdCourseWiseHeadWise.Name = "cmdCourseWiseHeadWise";
            this.cmdCourseWiseHeadWise.Size = new System.Drawing.Size(295, 35);
            this.cmdCourseWiseHeadWise.TabIndex = 1;
            this.cmdCourseWiseHeadWise.Text = "COURSE WISE AND HEAD WISE REPORT";
            this.cmdCourseWiseHeadWise.UseVisualStyleBackColor = true;
            this.cmdCourseWiseHeadWise.Click += new System.EventHandler(this.cmdCourseWiseHeadWise_Click);
            // 
            // cmdPaymentTypeWiseReport
            // 
            this.cmdPaymentTypeWiseReport.Cursor = System.Windows.Forms.Cursors.Hand;
            this.cmdPaymentTypeWiseReport.FlatAppearance.BorderColor = System.Drawing.Color.Red;
            this.cmdPaymentTypeWiseReport.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Gold;
            this.cmdPaymentTypeWiseReport.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cmdPaymentTypeWiseReport.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmdPaymentTypeWiseReport.ForeColor = System.Drawing.Color.Maroon;
            this.cmdPaymentTypeWiseReport.Location = new System.Drawing.Point(6, 39);
            this.cmdPaymentTypeWiseReport.Name = "cmdPaymentTypeWiseReport";
            this.cmdPaymentTypeWiseReport.Size = new System.Drawing.Size(295, 35);
            this.cmdPaymentTypeWiseReport.TabIndex = 0;
            this.cmdPaymentTypeWiseReport.Text = "PAYMENT TYPE WISE REPORT";
            this.cmdPaymentTypeWiseReport.UseVisualStyleBackColor = true;
            this.cmdPaymentTypeWiseReport.Click += new System.EventHandler(this.cmdPaymentTypeWiseReport_Click);
            // 
            // cmdHeadWiseReport
            // 
            this.cmdHeadWiseReport.Cursor = System.Windows.Forms.Cursors.Hand;
            this.cmdHeadWiseReport.FlatAppearance.BorderColor = System.Drawing.Color.Red;
            this.cmdHeadWiseReport.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Gold;
            this.cmdHeadWiseReport.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cmdHeadWiseReport.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmdHeadWiseReport.ForeColor = System.Drawing.Color.Maroon;
            this.cmdHeadWiseReport.Location = new System.Drawing.Point(6, 80);
            this.cmdHeadWiseReport.Name = "cmdHeadWiseReport";
            this.cmdHeadWiseReport.Size = new System.Drawing.Size(295, 35);
            this.cmdHeadWiseReport.TabIndex = 0;
            this.cmdHeadWiseReport.Text = "HEADWISE REPORT";
            this.cmdHeadWiseReport.UseVisualStyleBackColor = true;
            this.cmdHeadWiseReport.Click += new System.EventHandler(this.cmdHeadWiseReport_Click);
            // 
            // label6
            // 
            this.label6.BackColor = System.Drawing.Color.Purple;
            this.label6.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label6.Dock = System.Windows.Forms.DockStyle.Top;
            this.label6.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label6.ForeColor = System.Drawing.Color.White;
            this.label6.Location = new System.Drawing.Point(0, 0);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(304, 29);
            this.label6.TabIndex = 0;
            this.label6.Text = "Audit";
            this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // panel5
            // 
            this.panel5.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel5.Controls.Add(this.cmdSchoolBusRegister);
            this.panel5.Controls.Add(this.cmdSchoolBusBalanceFeesAll);
            this.panel5.Controls.Add(this.cmdSchoolBusBalanceFeesClassWise);
            this.panel5.Controls.Add(this.label7);
            this.panel5.Location = new System.Drawing.Point(624, 3);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(306, 255);
            this.panel5.TabIndex = 0;
            // 
            // cmdSchoolBusRegister
            // 
            this.cmdSchoolBusRegister.Cursor = System.Windows.Forms.Cursors.Hand;
            this.cmdSchoolBusRegister.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cmdSchoolBusRegister.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmdSchoolBusRegister.ForeColor = System.Drawing.Color.Purple;
            this.cmdSchoolBusRegister.Location = new System.Drawing.Point(3, 39);
            this.cmdSchoolBusRegister.Name = "cmdSchoolBusRegister";
            this.cmdSchoolBusRegister.Size = new System.Drawing.Size(295, 35);
            this.cmdSchoolBusRegister.TabIndex = 0;
            this.cmdSchoolBusRegister.Text = "School Bus Register";
            this.cmdSchoolBusRegister.UseVisualStyleBackColor = true;
            this.cmdSchoolBusRegister.Click += new System.EventHandler(this.cmdSchoolBusRegister_Click);
            // 
            // cmdSchoolBusBalanceFeesAll
            // 
            this.cmdSchoolBusBalanceFeesAll.BackColor = System.Drawing.Color.Thistle;
            this.cmdSchoolBusBalanceFeesAll.Cursor = System.Windows.Forms.Cursors.Hand;
            this.cmdSchoolBusBalanceFeesAll.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cmdSchoolBusBalanceFeesAll.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmdSchoolBusBalanceFeesAll.ForeColor = System.Drawing.Color.Purple;
            this.cmdSchoolBusBalanceFeesAll.Location = new System.Drawing.Point(3, 121);
            this.cmdSchoolBusBalanceFeesAll.Name = "cmdSchoolBusBalanceFeesAll";
            this.cmdSchoolBusBalanceFeesAll.Size = new System.Drawing.Size(295, 35);
            this.cmdSchoolBusBalanceFeesAll.TabIndex = 3;
            this.cmdSchoolBusBalanceFeesAll.Text = "School Bus Balance Fees All";
            this.cmdSchoolBusBalanceFeesAll.UseVisualStyleBackColor = false;
            this.cmdSchoolBusBalanceFeesAll.Click += new System.EventHandler(this.cmdSchoolBusBalanceFeesAll_Click);
            // 
            // cmdSchoolBusBalanceFeesClassWise
            // 
            this.cmdSchoolBusBalanceFeesClassWise.Cursor = System.Windows.Forms.Cursors.Hand;
            this.cmdSchoolBusBalanceFeesClassWise.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cmdSchoolBusBalanceFeesClassWise.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmdSchoolBusBalanceFeesClassWise.ForeColor = System.Drawing.Color.Purple;
            this.cmdSchoolBusBalanceFeesClassWise.Location = new System.Drawing.Point(3, 80);
            this.cmdSchoolBusBalanceFeesClassWise.Name = "cmdSchoolBusBalanceFeesClassWise";
            this.cmdSchoolBusBalanceFeesClassWise.Size = new System.Drawing.Size(295, 35);
            this.cmdSchoolBusBalanceFeesClassWise.TabIndex = 2;
            this.cmdSchoolBusBalanceFeesClassWise.Text = "School Bus Balance Fees Class Wise";
            this.cmdSchoolBusBalanceFeesClassWise.UseVisualStyleBackColor = true;
            this.cmdSchoolBusBalanceFeesClassWise.Click += new System.EventHandler(this.cmdSchoolBusBalanceFeesClassWise_Click);
            // 
            // label7
            // 
            this.label7.BackColor = System.Drawing.Color.Purple;
            this.label7.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label7.Dock = System.Windows.Forms.DockStyle.Top;
            this.label7.ForeColor = System.Drawing.Color.White;
            this.label7.Location = new System.Drawing.Point(0, 0);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(304, 29);
            this.label7.TabIndex = 0;
            this.label7.Text = "SCHOOL BUS";
            this.label7.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label8
            // 
            this.label8.BackColor = System.Drawing.Color.Gold;
            this.label8.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label8.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.label8.Font = new System.Drawing.Font("Calibri", 15F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label8.ForeColor = System.Drawing.Color.Black;
            this.label8.Image = global::CMS.Properties.Resources.printer;
            this.label8.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label8.Location = new System.Drawing.Point(0, 5);
            this.label8.Margin = new System.Windows.Forms.Padding(0);
            this.label8.Name = "label8";
            this.label8.Padding = new System.Windows.Forms.Padding(10, 0, 0, 0);
            this.label8.Size = new System.Drawing.Size(1061, 44);
            this.label8.TabIndex = 14;
            this.label8.Text = "     Reports";
            this.label8.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.ColumnCount = 2;
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel2.Controls.Add(this.label8, 0, 1);
            this.tableLayoutPanel2.Controls.Add(this.cmdClose, 1, 1);
            this.tableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.tableLayoutPanel2.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 2;
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 5F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel2.Size = new System.Drawing.Size(1216, 49);
            this.tableLayoutPanel2.TabIndex = 5;
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl1.Font = new System.Drawing.Font("Open Sans SemiBold", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tabControl1.ItemSize = new System.Drawing.Size(76, 23);
            this.tabControl1.Location = new System.Drawing.Point(0, 49);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(1216, 739);
            this.tabControl1.TabIndex = 6;
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.flowLayoutPanel1);
            this.tabPage1.Controls.Add(this.flowLayoutPanel2);
            this.tabPage1.Location = new System.Drawing.Point(4, 27);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(1208, 708);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "          Important          ";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // tabPage2
            // 
            this.tabPage2.Location = new System.Drawing.Point(4, 27);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage2.Size = new System.Drawing.Size(1208, 708);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "          Printings          ";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // Frm_Reports
            // 
            this.AcceptButton = this.cmdClose;
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(1216, 788);
            this.ControlBox = false;
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.tableLayoutPanel2);
            this.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.Name = "Frm_Reports";
            this.Text = "Reports";
            this.Load += new System.EventHandler(this.Frm_Reports_Load);
            this.flowLayoutPanel1.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.panel6.ResumeLayout(false);
            this.flowLayoutPanel2.ResumeLayout(false);
            this.AdminCashCollection.ResumeLayout(false);
            this.panel4.ResumeLayout(false);
            this.panel5.ResumeLayout(false);
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.ResumeLayout(false);

        }
    }
}
