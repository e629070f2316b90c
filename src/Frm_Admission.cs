/*
 * Runs the student admission entry form: on load it fills typed datasets and combo boxes with
 * lookup data, applies the entry-date lock, translates labels when needed and, in Edit mode, loads
 * the stored admission and its fees heads. Shared state lives in the static Statics class: mode
 * flags, academic year, student id, language, date lock and server date. Lookup tables are filled
 * before the Edit branch runs, so the combo boxes already hold their items when stored values are
 * selected. Closing the form clears the fields and blanks the mode flags, so the next load does
 * not start in Edit mode.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Text;
using System.Windows.Forms;
using System.Globalization;
using System.Reflection;
using System.Resources;
using System.Data.SqlClient;
using System.Deployment.Application;


namespace CMS
{
    public partial class Frm_Admission : Form
    {
        /// <summary>
        /// Public fields, so they can be reached from outside the class. In Edit mode txtStudentID
        /// is written from Statics.Student_ID_G before the stored admission is read.
        /// </summary>
        public TextBox txtGRN;
        public TextBox txtStudentID;
        /// <summary>
        /// Starts at 0. During the Edit-mode load it is pushed into cmbFeesType.SelectedValue
        /// before getAdmissionData runs.
        /// </summary>
        private int FeesTypeID = 0;

        private TabControl tabControl1;
        private TabPage tabPage1;
        private TabPage tabPage3;
        private Label lblReceiptNumber;
        private Label label10;
        /// <summary>
        /// Cells are read by position rather than by name: cell 0 of the first row becomes
        /// lblFeesHeadMasterID and cell 4 of each row is summed as an amount. Reordering the grid's
        /// columns changes what those reads pick up.
        /// </summary>
        private DataGridView gridFeesHead;
        private TableLayoutPanel tableLayoutPanel1;
        private Button cmdClose;
        private Button cmdSave;
        private TextBox txtTotalFees;
        private Label lblTotal;
        private TextBox txtFeesPaid;
        private Label lblFirstInstallment;
        private TextBox txtAadharCard;
        private TextBox txtEmail;
        private Label lblAadharnumber;
        private Label lblEmailId;
        private Label lblMobile;
        private GroupBox groupBox2;
        private TextBox txtMotherName;
        private TextBox txtLastName;
        private TextBox txtMiddleName;
        private TextBox txtFirstName;
        private Label label2;
        private Label lblMotherName;
        private Label lblLastName;
        private Label lblMiddleName;
        private Label lblFirstName;
        private ComboBox cmbTitle;
        private GroupBox groupBox3;
        private Label label4;
        private Label lblReligion;
        private Label lblCategory;
        private Label lblFeesType;
        private Label lblCourse;
        private ComboBox cmbReligion;
        private ComboBox cmbCategory;
        private ComboBox cmbFeesType;
        private ComboBox cmbCourseName;
        /// <summary>
        /// Each table adapter's Fill loads one table of a typed dataset. The load handler calls
        /// these fills one by one, so a lookup table stays empty until its Fill has run.
        /// </summary>
        private DS_AdmissionTableAdapters.tbl_Fees_TypeTableAdapter tbl_Fees_TypeTableAdapter;
        private BindingSource tblFeesTypeBindingSource;
        private DS_Admission dS_Admission;
        private BindingSource dSCoursesBindingSource;
        private DS_AdmissionTableAdapters.DS_CoursesTableAdapter dS_CoursesTableAdapter;
        private BindingSource tblFeesTypeBindingSource1;
        private DateTimePicker AdmissionDate;
        private Label lblGender;
        private ComboBox cmbGender;
        private TextBox txtNationality;
        private Label lblNationality;
        private TextBox txtAddress;
        private Label lblAddress;
        private TextBox txtDocuments;
        private Label lblDocuments;
        private Label lblTransactionID1;
        private Label lblTransactionID2;
        private Label lblAdmissionID;
        private Label lblTranTypeNo;
        private Label lblTransactionID;
        private BindingSource dSFeesHeadAllBindingSource;
        private DS_FeesHead_All dS_FeesHead_All;
        private DS_FeesHead_AllTableAdapters.DS_FeesHead_AllTableAdapter dS_FeesHead_AllTableAdapter;
        private Label lblFeesHeadMasterID;
        private TextBox txtPaymentDetails;
        private Label lblPaymentDetails;
        private Label lblPaymentMode;
        private ComboBox cmbPaymentMode;
        private DateTimePicker DateOfBirth;
        private Label lblDOB;
        private TextBox cmbAdmissionYear;
        private Label lblMinority;
        private ComboBox cmbMinority;
        private Button cmdSelectStudent;
        /// <summary>
        /// Edit mode checks this box and disables it, so the user cannot change it for an admission
        /// that is being edited.
        /// </summary>
        private CheckBox checkBox1;
        private TextBox txtFatherFullName;
        private Label lblFatherFullName;
        private TextBox txtPlaceOfBirth;
        private Label lblPlaceOfBirth;
        private GroupBox groupBox5;
        private DataGridView dataGridView1;
        private BindingSource tblstudentallListCriteriaBindingSource;
        private DS_Display_All dS_Display_All;
        private TextBox txtSearch;
        private Label lblStudentID;
        private DS_Display_AllTableAdapters.tbl_student_all_List_CriteriaTableAdapter tbl_student_all_List_CriteriaTableAdapter;
        private Button button1;
        private ComboBox cmbAcademicYear;
        private BindingSource tblAcademicYearBindingSource;
        private DS_Display_AllTableAdapters.tbl_AcademicYearTableAdapter tbl_AcademicYearTableAdapter;
        private Label lblGRN;
        private GroupBox groupBox1;
        private Label lblAdmissionDate;
        private Label label30;
        private Label label31;
        private Button cmdAddNew;
        private TableLayoutPanel tableLayoutPanel2;
        private TableLayoutPanel tableLayoutPanel3;
        private TableLayoutPanel tableLayoutPanel4;
        private TableLayoutPanel tableLayoutPanel6;
        private TableLayoutPanel tableLayoutPanel7;
        private Label lblCaste;
        private ComboBox cmbCaste;
        private TableLayoutPanel tableLayoutPanel8;
        private Label lblBankDetails;
        private TextBox txtBankDetails;
        private Label lblGOIStatus;
        private ComboBox cmbGOIStatus;
        private DS_GOIStatus dS_GOIStatus;
        private BindingSource tblGOIStatusBindingSource;
        private DS_GOIStatusTableAdapters.tbl_GOIStatusTableAdapter tbl_GOIStatusTableAdapter;
        private BindingSource tblcategoryBindingSource;
        private DS_Display_AllTableAdapters.tbl_categoryTableAdapter tbl_categoryTableAdapter;
        private BindingSource tblcourseBindingSource;
        private DS_Display_AllTableAdapters.tbl_courseTableAdapter tbl_courseTableAdapter;
        private BindingSource tblFeesTypeBindingSource2;
        private DS_Display_AllTableAdapters.tbl_Fees_TypeTableAdapter tbl_Fees_TypeTableAdapter1;
        private DS_Cast dS_Cast;
        private BindingSource tblCasteBindingSource;
        private DS_CastTableAdapters.tbl_CasteTableAdapter tbl_CasteTableAdapter;
        private Label lblSubcaste;
        private ComboBox cmbSubCaste;
        private Label label1;
        private TextBox txtPRNNumber;
        private TextBox txtMobile2;
        private TextBox txtMobile;
        private BindingSource tblReligionBindingSource;
        private DS_Display_AllTableAdapters.tbl_ReligionTableAdapter tbl_ReligionTableAdapter;
        private TabPage tabPage2;
        private DataGridView DGSubject;
        private BindingSource tblSubjectBindingSource;
        private DS_Subject dS_Subject;
        private DS_SubjectTableAdapters.tbl_SubjectTableAdapter tbl_SubjectTableAdapter;
        private CheckBox ChkUpdateSubject;
        private Label lblSectionID;
        private Button cmdRefreshCaste;
        private Button cmdAddCaste;
        private Label label3;
        private TextBox txtRemarks;
        private Label label5;
        private TextBox txtAdmissionBy;
        private Panel PanelStudentFeesBal;
        private Button cmdHidePanel;
        private DataGridView dataGridView2;
        private BindingSource dSAdmFeesStudentIDWiseBindingSource;
        private DS_Reports dS_Reports;
        private DS_ReportsTableAdapters.DS_AdmFeesStudentIDWiseTableAdapter dS_AdmFeesStudentIDWiseTableAdapter;
        private DataGridViewTextBoxColumn studentid;
        private DataGridViewTextBoxColumn GRN1;
        private DataGridViewTextBoxColumn firstnameDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn middlenameDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn lastnameDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn mothernameDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn coursename;
        private DataGridViewTextBoxColumn emailidDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn mobileDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn aadharcardDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn dOBDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn genderDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn nationalityDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn categoryidDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn religionDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn minorityDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn documentsDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn categorycodeDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn StatusID;
        private DataGridViewTextBoxColumn GRN;
        private DataGridViewTextBoxColumn AdmissionClass;
        private DataGridViewTextBoxColumn addressDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn feesHeadMasterIDDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn FeesHeadTypeID;
        private DataGridViewTextBoxColumn srnoDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn feesHeadNameDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn feesHeadAmountDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn courseIDDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn feesTypeIDDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn FeesHeadAmount;
        private DataGridViewTextBoxColumn FinalAmount;
        private DataGridViewTextBoxColumn Column1;
        private DataGridViewTextBoxColumn Column2;
        private DataGridViewTextBoxColumn Column3;
        private DataGridViewTextBoxColumn Column4;
        private DataGridViewTextBoxColumn Column5;
        private BindingSource tblstudentallListCriteriaFinalBindingSource;
        private DS_Display_AllTableAdapters.tbl_student_all_List_Criteria_FinalTableAdapter tbl_student_all_List_Criteria_FinalTableAdapter;
        private TableLayoutPanel tableLayoutPanel10;
        private DataGridViewTextBoxColumn studentIDDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn firstnameDataGridViewTextBoxColumn1;
        private DataGridViewTextBoxColumn middlenameDataGridViewTextBoxColumn1;
        private DataGridViewTextBoxColumn lastnameDataGridViewTextBoxColumn1;
        private DataGridViewTextBoxColumn mothernameDataGridViewTextBoxColumn1;
        private DataGridViewTextBoxColumn addressDataGridViewTextBoxColumn1;
        private DataGridViewTextBoxColumn emailidDataGridViewTextBoxColumn1;
        private DataGridViewTextBoxColumn mobileDataGridViewTextBoxColumn1;
        private DataGridViewTextBoxColumn aadharcardDataGridViewTextBoxColumn1;
        private DataGridViewTextBoxColumn gender;
        private DataGridViewTextBoxColumn dOBDataGridViewTextBoxColumn1;
        private DataGridViewTextBoxColumn nationalityDataGridViewTextBoxColumn1;
        private DataGridViewTextBoxColumn categoryidDataGridViewTextBoxColumn1;
        private DataGridViewTextBoxColumn religionDataGridViewTextBoxColumn1;
        private DataGridViewTextBoxColumn minorityDataGridViewTextBoxColumn1;
        private DataGridViewTextBoxColumn documentsDataGridViewTextBoxColumn1;
        private DataGridViewTextBoxColumn categorycodeDataGridViewTextBoxColumn1;
        private DataGridViewTextBoxColumn gRNDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn statusIDDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn admissionClassDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn coursenameDataGridViewTextBoxColumn1;
        private DataGridViewTextBoxColumn admissionIDDataGridViewTextBoxColumn1;
        private DataGridViewTextBoxColumn admStatusIdDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn feesTypeIDDataGridViewTextBoxColumn1;
        private Label lblTotalFees;
        private Label label6;
        private Button cmdGetSubjectDetails;
        private DataGridViewTextBoxColumn iDDataGridViewTextBoxColumn;
        private DataGridViewCheckBoxColumn Column6;
        private DataGridViewTextBoxColumn courseIDDataGridViewTextBoxColumn1;
        private DataGridViewTextBoxColumn subjectCodeDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn subjectNameDataGridViewTextBoxColumn;
        private Label label7;
        private TextBox txtSaralID;
        private ComboBox cmbTranType;
        private DataGridViewTextBoxColumn admissionIDDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
        private DataGridViewTextBoxColumn fullNameDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn admissionyearDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn coursenameDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn courseidDataGridViewTextBoxColumn2;
        private DataGridViewTextBoxColumn tdDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn tCDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn tBalDataGridViewTextBoxColumn;
        private ComboBox cmbMotherTongue;
        private Label label8;
        private TableLayoutPanel tableLayoutPanel11;
        private Label label9;
        private TextBox txtDigiLockerID;
        private TextBox txtABCId;
        private Label label11;
        private TableLayoutPanel tableLayoutPanel12;
        private Label label12;
        private TextBox txtPreviousCollegeClass;
        private Label lblPreviousInstitute;
        private TextBox txtPreviousCollege;
        private TableLayoutPanel tableLayoutPanel5;
        private Button cmdOnlineRegisteredStudentList;
        private Label label13;
        private DS_Subcaste dS_Subcaste;
        private BindingSource tblSubCasteBindingSource;
        private DS_SubcasteTableAdapters.tbl_SubCasteTableAdapter tbl_SubCasteTableAdapter;
        private Button cmdRefreshSubCaste;
        private Button cmdAddSubCaste;
        private TableLayoutPanel tableLayoutPanel9;
        private Button cmdUpdateContactDetails;
        /// <summary>
        /// Designer container for components. It starts as null and is set up by
        /// InitializeComponent.
        /// </summary>
        private IContainer components = null;

        /// <summary>
        /// InitializeComponent creates every control assigned to the fields above. It must run
        /// before any handler touches them, or they are still null.
        /// </summary>
        public Frm_Admission()
        {
            InitializeComponent();
        }

        private void tabPage1_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Clears the fields first, then sets all four shared mode flags to an empty string. A
        /// later load of this form then sees a flag other than "Edit" and takes the
        /// ControlEnds(true) path instead of reloading the old student.
        /// </summary>
        private void cmdClose_Click(object sender, EventArgs e)
        {
            ClearAllFields();
            Statics.Flag_Admission_N_E = "";
            Statics.Flag_Transaction_N_E = "";
            Statics.Flag_Student_N_E = "";
            Statics.Flag_Subject_Admission_N_E = "";
            this.Close();
        }

        /// <summary>
        /// The order of steps matters: lookup tables and combo sources are filled, the date lock
        /// and language are applied, and only then does Edit mode select stored values in those
        /// combos. Sorting is turned off for the fees head grid in both modes.
        /// </summary>
        private void frm_Admission_Load(object sender, EventArgs e)
        {
            
            tbl_SubCasteTableAdapter.Fill(dS_Subcaste.tbl_SubCaste);
            Functions.FillCombobox(cmbMotherTongue, "tbl_MotherTongue", "MotherTongueID", "MotherTongue", "", "MotherTongue");
            // The where fragment limits the transaction type list to the row whose TranTypeID is
            // 1.
            Functions.FillCombobox(cmbTranType, "tbl_TranType", "TranTypeID", "TranIni", " Where TranTypeID=1", "");
            
             // Only the exact strings "YES" and "NO" are handled. Any other value, including null,
             // leaves the picker as the designer set it. "YES" also overwrites the date with the
             // server date, so the picker shows that date no matter what the client clock says.
             if (Statics.LockEntryDate == "YES")
            {
                AdmissionDate.Enabled = false;
                AdmissionDate.Value = Statics.GetServerDate;
            }
            else if (Statics.LockEntryDate == "NO")
            {
                AdmissionDate.Enabled = true;
            }
            
            this.tbl_ReligionTableAdapter.Fill(this.dS_Display_All.tbl_Religion);
            // The fees head grid takes the width of the tab left over beside groupBox2. For
            // example, a 1000-pixel tab and a 600-pixel group box give a 400-pixel grid. The width
            // is set once here and is not kept in sync when the form is resized.
            gridFeesHead.Width = (tabPage1.Width - groupBox2.Width);
            CheckLanguage();
            this.tbl_CasteTableAdapter.Fill(this.dS_Cast.tbl_Caste);
            this.tbl_Fees_TypeTableAdapter1.Fill(this.dS_Display_All.tbl_Fees_Type);
            this.tbl_courseTableAdapter.Fill(this.dS_Display_All.tbl_course);
            this.tbl_AcademicYearTableAdapter.Fill(this.dS_Display_All.tbl_AcademicYear);
            this.tbl_categoryTableAdapter.Fill(this.dS_Display_All.tbl_category);
            this.tbl_GOIStatusTableAdapter.Fill(this.dS_GOIStatus.tbl_GOIStatus);
            // The where fragment drops payment modes whose ID is 0 or below.
            Functions.FillCombobox(cmbPaymentMode, "tbl_PaymentMode", "ID", "PaymentMode", " Where ID>0 ", "ID");
            this.tabPage1.AutoScroll = true;
            // Set before the Edit branch because cmbAcademicYear.Text is passed as the academic
            // year to both fees head queries below.
            cmbAcademicYear.Text = Statics.AcademicYear;
            // Only the exact value "Edit" enters this branch. "New", an empty string or any other
            // value goes to the else branch.
            if (Statics.Flag_Admission_N_E == "Edit")
            {
                cmdSelectStudent.Enabled = false;

                txtStudentID.Text = Statics.Student_ID_G.ToString();
                ControlEnds(false);
                checkBox1.Checked = true;
                checkBox1.Enabled = false;
                // This first fill uses literal values 1 and 1 for course and fees type. The fill
                // at the end of this branch replaces it with the admission's own course and fees
                // type. The leave handler below is called directly, with the load event's sender
                // and arguments, while the grid holds this first result.
                this.dS_FeesHead_AllTableAdapter.Fill(this.dS_FeesHead_All._DS_FeesHead_All, 1, 1, cmbAcademicYear.Text, 1);
                txtFeesPaid_Leave(sender, e);
                
                cmbFeesType.SelectedValue = FeesTypeID;
                cmbFeesType.Focus();
                // Must run before courseId and feesTypeId are read, as it is what sets cmbCourseName
                // and cmbFeesType to the stored admission's values.
                getAdmissionData();

                // Convert.ToInt32 on a null SelectedValue returns 0, so a combo with nothing
                // selected passes 0 to the fees head query. A DBNull value would throw
                // InvalidCastException instead.
                int courseId = Convert.ToInt32(cmbCourseName.SelectedValue);
                int feesTypeId = Convert.ToInt32(cmbFeesType.SelectedValue);
                // Reloads the fees heads for the stored course and fees type, replacing the
                // earlier rows. Every later read of gridFeesHead in this branch sees these rows.
                this.dS_FeesHead_AllTableAdapter.Fill(this.dS_FeesHead_All._DS_FeesHead_All, courseId, feesTypeId, cmbAcademicYear.Text, 1);
                // If the grid has no rows, lblFeesHeadMasterID keeps whatever text it had. A row
                // whose first cell is null sets the label to an empty string rather than throwing.
                if (gridFeesHead.Rows.Count > 0)
                {
                    if (gridFeesHead.Rows[0].Cells[0].Value != null)
                    {
                        lblFeesHeadMasterID.Text = (gridFeesHead.Rows[0].Cells[0].Value.ToString());
                    }
                    else
                    {
                        lblFeesHeadMasterID.Text = "";
                    }
                }
                // Adds up cell 4 of every row; Convert.ToInt32 turns a null cell into 0. For
                // example, rows of 1500, 2500 and an empty cell give 4000. A decimal cell is
                // rounded to the nearest integer, with halves going to the even number, so 1500.5
                // becomes 1500. A text cell such as "1500.50" throws FormatException.
                int TFees = 0;
                for (int i = 0; i < gridFeesHead.RowCount; i++)
                {
                    TFees = TFees + Convert.ToInt32(gridFeesHead.Rows[i].Cells[4].Value);
                }
                if (Statics.Flag_Admission_N_E == "New")
                {
                    // Resets the year, writes the summed fees and moves category, religion and
                    // caste to their first items. SelectedIndex 0 throws
                    // ArgumentOutOfRangeException if a combo has no items, which depends on the
                    // lookup fills above returning rows.
                    cmbAcademicYear.Text = Statics.AcademicYear;

                    txtTotalFees.Text = TFees.ToString();
                    cmbCategory.SelectedIndex = 0;
                    cmbReligion.SelectedIndex = 0;
                    cmbCaste.SelectedIndex = 0;
                }
                // The subject details button is shown only on this Edit path, and the total is
                // recalculated after the fees heads are loaded.
                cmdGetSubjectDetails.Visible = true;
                CalculateTotalFees();
            }
            else 
            {
                ControlEnds(true);
            }
            
            // Runs in both modes. Because no column can be sorted, clicking a header cannot
            // reorder the rows, so they stay in the order the query returned them.
            foreach (DataGridViewColumn column in gridFeesHead.Columns)
            {
                column.SortMode = DataGridViewColumnSortMode.NotSortable;
            }
        }

        /// <summary>
        /// Does nothing unless Statics.Lang_G is 2, so the designer's label text stays in every
        /// other case. Otherwise it loads the CMS assembly, opens the CMS.Lang.Admission_Mar
        /// resources and looks up each label by its own control name in the mr-IN culture. Only the
        /// 19 labels listed get translated; every other label keeps its designer text.
        /// </summary>
        private void CheckLanguage()
        {
            if (Statics.Lang_G == 2)
            {
                CultureInfo ci = new CultureInfo("mr-IN");
                Assembly a = Assembly.Load("CMS");
                ResourceManager rm = new ResourceManager("CMS.Lang.Admission_Mar", a);
                // ResourceManager.GetString returns null for a missing key, and setting a label's
                // Text to null leaves the label empty. A key missing from the resources therefore
                // blanks that label instead of keeping its default text.
                lblFirstName.Text = rm.GetString("lblFirstName", ci);
                lblMiddleName.Text = rm.GetString("lblMiddleName", ci);
                lblLastName.Text = rm.GetString("lblLastName", ci);
                lblMotherName.Text = rm.GetString("lblMotherName", ci);
                lblFatherFullName.Text = rm.GetString("lblFatherFullName", ci);
                lblDOB.Text = rm.GetString("lblDOB", ci);
                lblPlaceOfBirth.Text = rm.GetString("lblPlaceOfBirth", ci);
                lblMobile.Text = rm.GetString("lblMobile", ci);
                lblEmailId.Text = rm.GetString("lblEmailId", ci);
                lblAadharnumber.Text = rm.GetString("lblAadharnumber", ci);
                lblPreviousInstitute.Text = rm.GetString("lblPreviousInstitute", ci);
                lblPaymentMode.Text = rm.GetString("lblPaymentMode", ci);
                lblPaymentDetails.Text = rm.GetString("lblPaymentDetails", ci);
                lblNationality.Text = rm.GetString("lblNationality", ci);
                lblAddress.Text = rm.GetString("lblAddress", ci);
                lblDocuments.Text = rm.GetString("lblDocuments", ci);
                lblGOIStatus.Text = rm.GetString("lblGOIStatus", ci);
                lblBankDetails.Text = rm.GetString("lblBankDetails", ci);
                lblAdmissionDate.Text = rm.GetString("lblAdmissionDate", ci);
            }
        }
    }
}
