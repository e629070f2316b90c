/*
 * Handles the main window's menu, toolbar and timer events. Most handlers create a form and either
 * show it modally with ShowDialog or attach it as a non-modal MDI child of this window and usually
 * maximize it. Two handlers refuse access unless Statics.UserType is "A", and two reuse an already
 * open form instead of creating another. The remaining handlers use the DBX connection string to
 * log the user out on exit, write full database backups, and copy Statics.Server_* values into
 * tbl_College during a sync that ends by calling Functions.QuitApplicationYes. Two timers drive
 * the periodic sync check and a progress bar that hides a panel when it fills.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Windows.Forms;

using CMS.Accounts;
using CMS.Certificate.Presenty;
using CMS.FEESHEAD;
using CMS.Library;
using CMS.Library.BookCategory;
using CMS.Reports;
using CMS.ScholarshipEntries;
using CMS.Sections;
using CMS.TC;
using CMS.University;
using CMS.UtilityForm;
using System.Configuration;
using System.Data.SqlClient;
using CMS.PROSREGS;
using System.Data;

namespace CMS
{
    public partial class MDIParent : Form
    {
        private void mnuAdmission_Fees_Next_Installment_Click(object sender, EventArgs e)
        {
            Frm_Admission_Fees_Installment f = new Frm_Admission_Fees_Installment();
            // ShowDialog makes the form modal: this handler does not return, and the main window
            // takes no input, until the installment form is closed.
            f.ShowDialog();
        }
        private void certificatesToolStripMenuItem_Click(object sender, EventArgs e)
        {

        }

        private void printReportToolStripMenuItem_Click(object sender, EventArgs e)
        {

        }
        
        private void branchNameFacultyToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Frm_Course_Master FCM = new Frm_Course_Master();
            FCM.ShowDialog();
        }

        private void facultyToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Frm_Faculty_Master FCM = new Frm_Faculty_Master();
            // As an MDI child the form stays inside this window's client area and is non-modal, so
            // several such forms can be open together and each click creates another instance.
            FCM.MdiParent = this;
            FCM.Show();
            // The child is maximized after it is attached and shown, so it fills the MDI client
            // area; most MDI child handlers below follow this create, attach, show, maximize
            // order.
            FCM.WindowState = FormWindowState.Maximized;
        }

        private void feesHeadTypeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Frm_FeesHeadType FFHT = new Frm_FeesHeadType();
            FFHT.MdiParent = this;
            FFHT.Show();
            FFHT.WindowState = FormWindowState.Maximized;
        }

        private void feesHeadMasterToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Frm_Fees_Head_Master_Display FFHM=new Frm_Fees_Head_Master_Display();
            FFHM.MdiParent = this;
            FFHM.Show();
            FFHM.WindowState = FormWindowState.Maximized;
        }

        private void menuStrip1_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {

        }

        private void userLoginMasterToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Application.OpenForms lists every open form of the application, MDI children and
            // dialogs alike, so an existing login master is found wherever it was opened from.
            foreach (Form f in Application.OpenForms)
            {
                // The exact type comparison matches only Frm_LoginMaster itself, not a form
                // derived from it.
                if (f.GetType() == typeof(Frm_LoginMaster))
                {
                    // Bringing the existing instance forward and returning keeps at most one login
                    // master open through this menu item.
                    f.Activate();
                    return;
                }
            }
            // Reached only when the loop found no open login master.
            Frm_LoginMaster FCM = new Frm_LoginMaster();
            FCM.MdiParent = this;
            FCM.Show();
            FCM.WindowState = FormWindowState.Maximized;
        }

        private void collegeInformationToolStripMenuItem_Click(object sender, EventArgs e)
        {

        }

        private void MDIParent_Closed(object sender, FormClosedEventArgs e)
        {

        }

        private void reprintReceiptToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Frm_Reprint_Receipt FCM = new Frm_Reprint_Receipt();
            FCM.MdiParent = this;
            FCM.Show();
            FCM.WindowState = FormWindowState.Maximized;
        }

        private void mnuCategory_Click(object sender, EventArgs e)
        {
            Frm_Category f = new Frm_Category();
            f.ShowDialog();
        }

        private void toolStripStatusLabel3_Click(object sender, EventArgs e)
        {

        }

        private void studentLedgerToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Frm_Student_Ledger FCM = new Frm_Student_Ledger();
            FCM.MdiParent = this;
            FCM.Show();
            FCM.WindowState = FormWindowState.Maximized;
        }

        private void academicYearToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Frm_AcademicYear f = new Frm_AcademicYear();
            f.ShowDialog();
        }

        private void studentRegistrationToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Frm_Student_Registration f = new Frm_Student_Registration();
            f.ShowDialog();
        }

        private void MDIParent_Closing(object sender, FormClosingEventArgs e)
        {
        }

        public void QuitApplication()
        {
            // Only a Yes answer logs the user out and exits; No leaves the application running
            // with nothing changed.
            if (MessageBox.Show("Do you want to Exit?", "Exit ? ", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                // A missing DBX entry makes the indexer return null, so this line throws outside
                // the try block and the exception leaves the method.
                string connstr = ConfigurationManager.ConnectionStrings["DBX"].ConnectionString;
                try
                {
                    // The using blocks dispose the command and close the connection before
                    // Application.Exit runs, whether the update succeeds or throws.
                    using (SqlConnection conn = new SqlConnection(connstr))
                    {
                        using (SqlCommand cmd = new SqlCommand())
                        {
                            cmd.Connection = conn;
                            conn.Open();
                            // Setting Status to 0 on the current user's tbl_Login row; if no row
                            // matches, nothing changes and no error is raised.
                            cmd.CommandText = "Update tbl_Login set Status=0 where username=@username";
                            // A null user name is sent as an empty string, which only matches a
                            // row whose username is empty.
                            cmd.Parameters.AddWithValue("@username", Statics.UserName ?? "");
                            cmd.ExecuteNonQuery();
                        }
                    }
                }
                catch (Exception ex)
                {
                    // A failed update is only reported; control then falls through to
                    // Application.Exit, so the application closes either way.
                    MessageBox.Show(ex.Message);
                }
                Application.Exit();
            }
            else
            {

            }
        }
        
        private void statusStrip1_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {

        }

        private void minimizeAllToolStripMenuItem_Click(object sender, EventArgs e)
        {
            minimizeAll();
        }

        private void minimizeAll()
        {
            // Every current MDI child is minimized first; the background form is created after the
            // loop, so it is not minimized.
            foreach (Form childForm in MdiChildren)
            {
                childForm.WindowState = FormWindowState.Minimized;
            }
            // A new Frm_Fixed_BG child is created and maximized on each call, filling the client
            // area while the other children sit minimized.
            Frm_Fixed_BG fbg = new Frm_Fixed_BG();
            fbg.MdiParent = this;
            fbg.Show();
            fbg.WindowState = FormWindowState.Maximized;
        }
        /// <summary>
        /// Sets each MDI child to maximized; unlike minimizeAll it creates no background form.
        /// </summary>
        private void maximizeAll()
        {
            foreach (Form childForm in MdiChildren)
            {
                childForm.WindowState = FormWindowState.Maximized;
            }
        }

        private void maximizeAllToolStripMenuItem_Click(object sender, EventArgs e)
        {

        }

        private void tooltipAcademicYear_Click(object sender, EventArgs e)
        {

        }

        private void mnuTCCertificate_Click(object sender, EventArgs e)
        {
            Print_TC FCM = new Print_TC();
            FCM.MdiParent = this;
            FCM.Show();
            FCM.WindowState = FormWindowState.Maximized;
        }

        private void subjectMasterToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            Frm_Subject_Master f = new Frm_Subject_Master();
            f.MdiParent = this;
            f.Show();
            f.WindowState = FormWindowState.Maximized;
        }

        private void studentRegistrationToolStripMenuItem1_Click(object sender, EventArgs e)
        {
        }

        private void busDriverConsductorRegToolStripMenuItem_Click(object sender, EventArgs e)
        {
        }

        private void busEntryToolStripMenuItem_Click(object sender, EventArgs e)
        {
        }

        private void admissionToolStripMenuItem_Click_1(object sender, EventArgs e)
        {
            Frm_Admission f = new Frm_Admission();
            f.ShowDialog();
        }

        private void subjectMasterToolStripMenuItem_Click(object sender, EventArgs e)
        {

        }

        private void mnuDailyCashReportAll_Click(object sender, EventArgs e)
        {
            Print_Daily_Cash_Report_All f = new Print_Daily_Cash_Report_All();
            // Setting WindowState before ShowDialog makes the modal report open already maximized;
            // with no MDI parent it fills the screen's working area instead of the client area.
            f.WindowState = FormWindowState.Maximized;
            f.ShowDialog();
        }

        private void mnuCourseExamDefinition_Click(object sender, EventArgs e)
        {
            Frm_Course_Exam f = new Frm_Course_Exam();
            f.ShowDialog();
        }

        private void mnuExamFeesDefinition_Click(object sender, EventArgs e)
        {
            Frm_Course_Exam_Fees f = new Frm_Course_Exam_Fees();
            f.ShowDialog();
        }

        private void mnuMiscellaneousFees_Click(object sender, EventArgs e)
        {
            Frm_MISF_Fees f = new Frm_MISF_Fees();
            f.ShowDialog();
        }

        private void mnuotherFees_Click(object sender, EventArgs e)
        {
            Frm_Other_Fees_Collection f = new Frm_Other_Fees_Collection();
            f.ShowDialog();
        }

        private void groupByToolStripMenuItem_Click(object sender, EventArgs e)
        {
        }

        private void mnuAdmissionFeesDefinition_Click(object sender, EventArgs e)
        {
            Frm_Admission_Fees_Head f = new Frm_Admission_Fees_Head();
            f.ShowDialog();
        }

        private void zZZDEMOToolStripMenuItem_Click(object sender, EventArgs e)
        {

        }

        private void mnuPrintBonafiedCertificate_Click(object sender, EventArgs e)
        {
            Frm_Reprint_Certificate_List f = new Frm_Reprint_Certificate_List();
            f.WindowState = FormWindowState.Maximized;
            f.ShowDialog();
        }

        private void mnuAdmissionCancel_Click(object sender, EventArgs e)
        {
            // Only a user type of exactly "A" passes; the comparison is ordinal and case-sensitive
            // and a null UserType fails it, so other users see the no-access message and no form
            // is created.
            if (Statics.UserType != "A")
            {
                MessageBox.Show(Statics.MessageNoAccess);
                return;
            }
            Frm_Admission_Cancel f = new Frm_Admission_Cancel();
            f.ShowDialog();
        }

        private void mnuAdmissionEdit_Click(object sender, EventArgs e)
        {
            Frm_Admission_Edit f = new Frm_Admission_Edit();
            f.ShowDialog();
        }

        private void mnuProspectusAndMisf_Click(object sender, EventArgs e)
        {
            Frm_Student_ProReg f = new Frm_Student_ProReg();
            f.ShowDialog();
        }

        private void mnuAssignRollNumber_Click(object sender, EventArgs e)
        {
            Frm_Assign_RollNumber f = new Frm_Assign_RollNumber();
            f.ShowDialog();
        }

        private void mnuReports_Click(object sender, EventArgs e)
        {
            // Same single-instance lookup as the login master handler, here for Frm_Reports.
            foreach (Form f in Application.OpenForms)
            {
                if (f.GetType() == typeof(Frm_Reports))
                {
                    f.Activate();
                    return;
                }
            }
            Frm_Reports f2 = new Frm_Reports();
            f2.MdiParent = this;
            f2.Show();
            f2.WindowState = FormWindowState.Maximized;
        }

        private void mnuOtherFeesCancellation_Click(object sender, EventArgs e)
        {
            // Same "A"-only gate as admission cancellation: any other user type is turned away
            // before the form exists.
            if (Statics.UserType != "A")
            {
                MessageBox.Show(Statics.MessageNoAccess);
                return;
            }
            Frm_Other_Fees_Cancel f = new Frm_Other_Fees_Cancel();
            f.ShowDialog();
        }

        private void mnuCasteMaster_Click(object sender, EventArgs e)
        {
            Frm_Caste f = new Frm_Caste();
            f.ShowDialog();
        }

        private void mnu_TCClasWiseStudentList_Click(object sender, EventArgs e)
        {
            // The shared flag is set before the form is constructed, so code that reads it while
            // the form is built or shown sees "New".
            Statics.Flag_TC_N_E="New";
            Frm_TCClasWiseStudentList f = new Frm_TCClasWiseStudentList();
            f.ShowDialog();
        }

        private void mnuAssignGRN_Click(object sender, EventArgs e)
        {
            Frm_Assign_GRN f = new Frm_Assign_GRN();
            f.ShowDialog();
        }

        private void mnuDailyCashReportAll_Click_1(object sender, EventArgs e)
        {
            
        }

        private void mnuAccountCreation_Click(object sender, EventArgs e)
        {
            Frm_Account f = new Frm_Account();
            f.ShowDialog();
        }

        private void mnu_Voucher_Entry_Click(object sender, EventArgs e)
        {
            Frm_Voucher_Entry f = new Frm_Voucher_Entry();
            f.ShowDialog();
        }
        private void mnuDatewiseReport_Click(object sender, EventArgs e)
        {
            Frm_Voucher_DateWise f = new Frm_Voucher_DateWise();
            // Show without an MdiParent opens the voucher form as a separate top-level, non-modal
            // window outside the client area, and the handler returns at once.
            f.Show();
        }
        private void inDateRangeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Frm_Voucher_DateRange f = new Frm_Voucher_DateRange();
            f.Show();
        }

        private void showAllVouchersToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Frm_Voucher_All f = new Frm_Voucher_All();
            f.Show();
        }

        private void tCManagementToolStripMenuItem_Click(object sender, EventArgs e)
        {

        }

        private void mnuVoucherReprint_Click(object sender, EventArgs e)
        {
            Frm_Voucher_Reprint vr = new Frm_Voucher_Reprint();
            vr.Show();
        }

        private void mnuReprintBonafiedAttendance_Click(object sender, EventArgs e)
        {
            Frm_BonafiedPresentyReprint f = new Frm_BonafiedPresentyReprint();
            f.WindowState = FormWindowState.Maximized;
            f.ShowDialog();
        }

        private void mnuBookMaster_Click(object sender, EventArgs e)
        {
            Frm_Book_Master fbm = new Frm_Book_Master();
            fbm.MdiParent = this;
            fbm.Show();
            fbm.WindowState = FormWindowState.Maximized;
        }

        private void bookIssueToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Frm_Library_Book_Issue fbi = new Frm_Library_Book_Issue();
            fbi.MdiParent = this;
            fbi.Show();
            fbi.WindowState = FormWindowState.Maximized;            
        }

        private void mnuLibraryDailyReport_Click(object sender, EventArgs e)
        {
            Frm_Daily_Book_Report fdbr = new Frm_Daily_Book_Report();
            fdbr.MdiParent = this;
            fdbr.Show();
            fdbr.WindowState = FormWindowState.Maximized;            
        }

        private void mnuMinimise_Click(object sender, EventArgs e)
        {
            // Form.ActiveForm is the application's active top-level form, not the active MDI
            // child, so while the main window has focus this minimizes the whole main window
            // rather than a single child.
            Form.ActiveForm.WindowState = FormWindowState.Minimized;
        }

        private void mnuOutsideStudentReport_Click(object sender, EventArgs e)
        {
            Print_Prospectus_Fees pp = new Print_Prospectus_Fees();
            pp.MdiParent = this;
            pp.Show();
            pp.WindowState = FormWindowState.Maximized;
        }

        private void mnuMinimizeAll_Click(object sender, EventArgs e)
        {

        }

        private void tCManagementToolStripMenuItem1_Click(object sender, EventArgs e)
        {

        }

        private void mnuSections_Click(object sender, EventArgs e)
        {
            Frm_Sections fs = new Frm_Sections();
            fs.MdiParent = this;
            fs.Show();
            fs.WindowState = FormWindowState.Maximized;
        }

        private void mnuDivision_Click(object sender, EventArgs e)
        {

        }

        private void mnuShowAll_Click(object sender, EventArgs e)
        {
            Frm_PrintedTCAll fs = new Frm_PrintedTCAll();
            fs.MdiParent = this;
            fs.Show();
            fs.WindowState = FormWindowState.Maximized;
        }

        private void mnuAddDivision_Click(object sender, EventArgs e)
        {
            Division.Frm_Division fd = new Division.Frm_Division();
            fd.MdiParent = this;
            fd.Show();
            fd.WindowState = FormWindowState.Maximized;
        }

        private void mnuAssignDivision_Click(object sender, EventArgs e)
        {
            Division.Frm_Assign_Division fd = new Division.Frm_Assign_Division();
            fd.MdiParent = this;
            fd.Show();
            fd.WindowState = FormWindowState.Maximized;
        }

        private void mnuUtility_Click(object sender, EventArgs e)
        {

        }

        private void mnuReprintTC_Click(object sender, EventArgs e)
        {
            Frm_TC_Reprint fs = new Frm_TC_Reprint();
            fs.MdiParent = this;
            fs.Show();
            fs.WindowState = FormWindowState.Maximized;
        }

        private void mnuAdmissionRegisterTopMenu_Click(object sender, EventArgs e)
        {

        }

        private void mnuSubCaste_Click(object sender, EventArgs e)
        {
            Frm_SubCaste fsc = new Frm_SubCaste();
            fsc.ShowDialog();
        }

        private void mnuBookCategory_Click(object sender, EventArgs e)
        {
            Frm_Book_Category fbc = new Frm_Book_Category();
            fbc.ShowDialog();
        }

        private void mnuUpdate_Click(object sender, EventArgs e)
        {
            
        }

        private void timer1_Tick(object sender, EventArgs e)
        {           
            // Each tick checks the online server and, only when it is reachable, runs the full
            // sync, which ends in the exit call inside UpdateSystemData; otherwise the tick does
            // nothing and the check repeats on the next tick.
            if (IsOnlineServerConnectedNew())
            {
                UpdateSystemData();
            }
        }

        private void tableLayoutPanel1_Paint(object sender, PaintEventArgs e)
        {

        }

        private void timer2_Tick(object sender, EventArgs e)
        {
            // Each tick adds 2: starting from 0, the value reaches 92 on tick 46, where the label
            // first shows "Done.", and 100 on tick 50, where the second check stops the timer and
            // hides the panel.
            progressBar1.Value = progressBar1.Value + 2;
            if (progressBar1.Value > 90)
            {
                lblChkCre.Text = "Done.";
            }
            if (progressBar1.Value > 99)
            {
                // Disabling the timer ends the increments, so a later tick does not raise Value
                // beyond 100.
                timer2.Enabled = false;
                tablecredential.Visible = false;
            }
        }

        private void mnuSetting_Click(object sender, EventArgs e)
        {
            CMS.Setting.Frm_Setting fs = new CMS.Setting.Frm_Setting();
            fs.ShowDialog();
        }

        private void mnuOutsideStudentReportDetail_Click(object sender, EventArgs e)
        {
            Print_Prospectus_Fees_Details pp = new Print_Prospectus_Fees_Details();
            pp.MdiParent = this;
            pp.Show();
            pp.WindowState = FormWindowState.Maximized;
        }

        private void mnuQuickBackup_Click(object sender, EventArgs e)
        {
            // The database name is fixed here, whereas ttQuickBackup builds it from
            // Statics.CLIENTID.
            string BACKUPSTRING = "DB_CMS01";
            SqlCommand cmd = new SqlCommand();            
            // This folder is created on this machine, but BACKUP DATABASE writes the file from the
            // SQL Server side, so both refer to the same folder only when the server runs on this
            // computer.
            string F_path = "D:\\backupdb"; 
            try
            {
                string connstr = ConfigurationManager.ConnectionStrings["DBX"].ConnectionString;
                using (SqlConnection conn = new SqlConnection(connstr))
                {
                    // CreateDirectory also creates any missing parent folders, and the existence
                    // check avoids calling it when the folder is already there.
                    if (!Directory.Exists(F_path))
                    {
                        Directory.CreateDirectory(F_path);
                    }
                    conn.Open();
                    // The file name carries a ddMMyyyy_HHmmss timestamp, so backups taken in
                    // different seconds go to separate .Bak files and earlier ones are kept.
                    cmd = new SqlCommand("backup database " + BACKUPSTRING + " to disk='" + F_path + "\\DB_CMS01_" + DateTime.Now.ToString("ddMMyyyy_HHmmss") + ".Bak'", conn);
                    cmd.ExecuteNonQuery();
                    conn.Dispose();
                    MessageBox.Show("Backup database successfully");
                }
            }
            catch (Exception ex) when (ex is SqlException || ex is IOException || ex is UnauthorizedAccessException)
            {
                // Only SQL, I/O and access errors are caught and shown; any other exception type
                // leaves the handler.
                MessageBox.Show(ex.Message, "error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }            
        }

        private void ttQuickBackup_Click(object sender, EventArgs e)
        {
            // The database name comes from Statics.CLIENTID, and the same id is also stamped into
            // the backup file name below.
            string BACKUPSTRING = "DB_CMS_" + Statics.CLIENTID;
            SqlCommand cmd = new SqlCommand();            
            string F_path = "D:\\backupdb";  
            try
            {
                string connstr = ConfigurationManager.ConnectionStrings["DBX"].ConnectionString;
                using (SqlConnection conn = new SqlConnection(connstr))
                {
                    if (!Directory.Exists(F_path))
                    {
                        Directory.CreateDirectory(F_path);                        
                    }
                    conn.Open();
                    // BACKUP DATABASE accepts variables for both the database name and the disk
                    // path, so both values travel as parameters rather than inside the statement
                    // text.
                    cmd = new SqlCommand("backup database @dbname to disk=@diskpath", conn);
                    cmd.Parameters.AddWithValue("@dbname", BACKUPSTRING);
                    cmd.Parameters.AddWithValue("@diskpath", F_path + "\\DB_CMS_" + Statics.CLIENTID + "_" + DateTime.Now.ToString("ddMMyyyy_HHmmss") + ".Bak");
                    cmd.ExecuteNonQuery();
                    conn.Dispose();
                    MessageBox.Show("Backup database successfully");
                }
            }
            catch (Exception ex) when (ex is SqlException || ex is IOException || ex is UnauthorizedAccessException)
            {
                MessageBox.Show(ex.Message, "error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void mnuCollegeInformation_Click(object sender, EventArgs e)
        {
            College.frm_College f = new CMS.College.frm_College();    
            f.ShowDialog();
        }

        

        private void submitFeesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Frm_University_Exam_Fees f = new Frm_University_Exam_Fees();
            f.ShowDialog();
        }

        private void universityExamFeesToolStripMenuItem_Click(object sender, EventArgs e)
        {

        }

        private void mnuUniversityexam_Click(object sender, EventArgs e)
        {

        }

        private void mnuAccountHead_Click(object sender, EventArgs e)
        {
            Frm_Acc_Account_Head f= new Frm_Acc_Account_Head();
            f.ShowDialog();
        }

        private void mnuFeesPaidReportYearWise_Click(object sender, EventArgs e)
        {
            Frm_University_Exam_Fees_Paid_Report f = new Frm_University_Exam_Fees_Paid_Report();
            f.ShowDialog();
            
        }

        private void mnuBookRegister_Click(object sender, EventArgs e)
        {
            Frm_Book_Register fbi = new Frm_Book_Register();
            fbi.MdiParent = this;
            fbi.Show();
            fbi.WindowState = FormWindowState.Maximized;
        }

        private void mnuSQLExecute_Click(object sender, EventArgs e)
        {
            CMS.SmartWindow.Frm_SQL_Execute fbi = new CMS.SmartWindow.Frm_SQL_Execute();
            fbi.MdiParent = this;
            fbi.Show();
            fbi.WindowState = FormWindowState.Maximized;
        }

        private void mnuScholarshipEntries_Click(object sender, EventArgs e)
        {
            Frm_Scholarship_Entries f = new Frm_Scholarship_Entries();
            f.MdiParent = this;
            f.Show();
            f.WindowState = FormWindowState.Maximized;
        }
        private void mnuSchoolBusVehicleReceipt_Click(object sender, EventArgs e)
        {
            Frm_Scholarship_Entries f = new Frm_Scholarship_Entries();
            f.MdiParent = this;
            f.Show();
            f.WindowState = FormWindowState.Maximized;
        }

        private void mnuProspectusFeesHead_Click(object sender, EventArgs e)
        {
            Frm_Prospectus_Fees_Head f= new Frm_Prospectus_Fees_Head();
            // Unlike most MDI child handlers, this one does not maximize the form, so it opens in
            // its own default window state.
            f.MdiParent = this;
            f.Show();
           
        }

        private void mnuRegistrationFeesHead_Click(object sender, EventArgs e)
        {
            Frm_Registration_Fees_Head f = new Frm_Registration_Fees_Head();
            f.MdiParent = this;
            f.Show();
        }

        private void mnuProspectusandRegistration_Click(object sender, EventArgs e)
        {
            Frm_ProsRegs f = new Frm_ProsRegs();
            f.ShowDialog();
        }

        private void exitToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The Exit menu goes through Functions.QuitApplication, not this class's own
            // QuitApplication method.
            Functions.QuitApplication();
        }

        private void lblProductVersion_Click(object sender, EventArgs e)
        {

        }

        private void cmdSyncServer_Click(object sender, EventArgs e)
        {
            // Manual counterpart of timer1_Tick: the same reachability check gates the same sync
            // and the same exit at its end.
            if (IsOnlineServerConnectedNew())
            {
                UpdateSystemData();
            }
        }

        /// <summary>
        /// Runs the sync in a fixed order: fetch from the online server, write the Statics.Server_*
        /// values into tbl_College, then announce success and call Functions.QuitApplicationYes.
        /// </summary>
        private void UpdateSystemData()
        {
            
            // SetDataToLocalDb takes its values only from Statics.Server_* fields and fetches
            // nothing itself, so it writes whatever those fields hold when it runs; this call must
            // come first.
            GetDataFromOnlineServer();          
            SetDataToLocalDb();            

            // SetDataToLocalDb catches and reports its own errors, so this success message and the
            // exit call run even when the local update failed.
            MessageBox.Show("Data Sync Successfull" + Environment.NewLine + "Restarting Software.", "CMS", MessageBoxButtons.OK, MessageBoxIcon.Information);
            Functions.QuitApplicationYes();
        }

        /// <summary>
        /// Updates the single tbl_College row whose CLIENTID equals Statics.Server_CLIENTID; the
        /// affected row count is not checked, so when no row matches nothing is written or inserted
        /// and no error is raised.
        /// </summary>
        private void SetDataToLocalDb()
        {
            string connstr = ConfigurationManager.ConnectionStrings["DBX"].ConnectionString;
            try
            {
                using (SqlConnection conn = new SqlConnection(connstr))
                {
                    SqlCommand cmd = new SqlCommand();
                    cmd.Connection = conn;
                    conn.Open();

                    cmd.CommandText = "UPDATE [tbl_College] SET [SansthaName] = @SansthaName,[CollegeName] = @CollegeName,[CollegeAddress] = @CollegeAddress,[User_ID] = @User_ID,[DateModified] = @DateModified," +
                              "[UDISE] = @UDISE,[Lang] = @Lang,[Validity] = @Validity,[mnuAccountsMenu] = @mnuAccountsMenu,[mnuLibrary] = @mnuLibrary,[mnuTC] = @mnuTC " +        
                              ",[mnuSQLExecute] = @mnuSQLExecute,[mnuCollegeInformation] = @mnuCollegeInformation,[ServerID] = @ServerID," +
                              "[ServerDetails] = @ServerDetails,[RefererName] = @RefererName,[RefererMobile] = @RefererMobile,[RefererEmail] = @RefererEmail,[emailid]=@emailid , mobilenumber=@mobilenumber, INDEXNUMBER=@INDEXNUMBER" +
                              " WHERE [CLIENTID] = @CLIENTID";

                    // If a string field here is null, the parameter is sent without a value and
                    // SQL Server rejects the command as missing a parameter; the catch below then
                    // shows that message.
                    cmd.Parameters.Add("@CLIENTID", SqlDbType.NVarChar, 10).Value = Statics.Server_CLIENTID;
                    cmd.Parameters.Add("@SansthaName", SqlDbType.NVarChar, 150).Value = Statics.Server_SansthaName;
                    cmd.Parameters.Add("@CollegeName", SqlDbType.NVarChar, 150).Value = Statics.Server_CollegeName;
                    cmd.Parameters.Add("@CollegeAddress", SqlDbType.NVarChar, 150).Value = Statics.Server_CollegeAddress;
                    cmd.Parameters.Add("@User_ID", SqlDbType.Int).Value = Statics.Server_User_ID;
                    // DateModified is copied from the server-side value, not taken from the local
                    // clock.
                    cmd.Parameters.Add("@DateModified", SqlDbType.DateTime).Value = Statics.Server_DateModified;
                    cmd.Parameters.Add("@UDISE", SqlDbType.NVarChar, 50).Value = Statics.Server_UDISE;
                    cmd.Parameters.Add("@INDEXNUMBER", SqlDbType.NVarChar, 50).Value = Statics.Server_INDEXNUMBER;
                    
                    cmd.Parameters.Add("@Lang", SqlDbType.Int).Value = Statics.Server_Lang;
                    cmd.Parameters.Add("@Validity", SqlDbType.NVarChar, 50).Value = Statics.Server_Validity;
                    cmd.Parameters.Add("@mnuAccountsMenu", SqlDbType.Bit).Value = Statics.Server_mnuAccountsMenu;
                    cmd.Parameters.Add("@mnuLibrary", SqlDbType.Bit).Value = Statics.Server_mnuLibrary;
                    cmd.Parameters.Add("@mnuTC", SqlDbType.Bit).Value = Statics.Server_mnuTC;                    

                    cmd.Parameters.Add("@mnuSQLExecute", SqlDbType.Bit).Value = Statics.Server_mnuSQLExecute;
                    cmd.Parameters.Add("@mnuCollegeInformation", SqlDbType.Bit).Value = Statics.Server_mnuCollegeInformation;
                    cmd.Parameters.Add("@ServerID", SqlDbType.NVarChar, 100).Value = Statics.Server_ServerID;
                    cmd.Parameters.Add("@ServerDetails", SqlDbType.NVarChar, 500).Value = Statics.Server_ServerDetails;
                    // Each NVarChar parameter has an explicit size, and SqlClient cuts a longer
                    // input string to that size, so a 60-character referer name is stored as its
                    // first 50 characters.
                    cmd.Parameters.Add("@RefererName", SqlDbType.NVarChar, 50).Value = Statics.Server_RefererName;
                    cmd.Parameters.Add("@RefererMobile", SqlDbType.NVarChar, 21).Value = Statics.Server_RefererMobile;
                    cmd.Parameters.Add("@RefererEmail", SqlDbType.NVarChar, 50).Value = Statics.Server_RefererEmail;
                    cmd.Parameters.Add("@emailid", SqlDbType.NVarChar, 50).Value = Statics.Server_EmailID;
                    cmd.Parameters.Add("@mobilenumber", SqlDbType.NVarChar, 50).Value = Statics.Server_MobileNumber;
                    cmd.ExecuteNonQuery();

                    conn.Dispose();
                }
            }
            catch (Exception ex)
            {
                // The error is shown and swallowed here, so callers cannot tell a failed update
                // from a successful one.
                MessageBox.Show(ex.Message.ToString());
            }
        }

        /// <summary>
        /// Writes the image as JPEG to logo.jpeg, a relative path resolved against the process's
        /// current working directory; FileMode.Create replaces any existing file there.
        /// </summary>
        public static void SaveImageCapture(Image image)
        {
            var path = "logo.jpeg";
            using (FileStream fs = new FileStream(path, FileMode.Create))
            {
                // Image.Save with ImageFormat.Jpeg uses the default JPEG encoder settings, so no
                // quality level is chosen here.
                image.Save(fs, ImageFormat.Jpeg);
                fs.Close();
            }
        }
    }
}
