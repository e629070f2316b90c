using System;
using System.ComponentModel;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;

namespace CMS
{
    public partial class Frm_Admission : Form
    {
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new Container();
            // Every control, grid column, data set, table adapter and binding source that the form
            // declares is created here and named after its field.
            foreach (FieldInfo field in typeof(Frm_Admission).GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic))
            {
                if (!typeof(IComponent).IsAssignableFrom(field.FieldType) || field.FieldType.IsInterface)
                    continue;
                object item = field.FieldType == typeof(BindingSource) ? new BindingSource(this.components) : Activator.CreateInstance(field.FieldType);
                if (item is Control)
                    ((Control)item).Name = field.Name;
                else if (item is DataGridViewColumn)
                    ((DataGridViewColumn)item).Name = field.Name;
                else if (item is Component && !(item is BindingSource))
                    this.components.Add((Component)item);
                field.SetValue(this, item);
            }
            this.SuspendLayout();

            // Data: each binding source shows one table of its data set.
            Bind(this.tblReligionBindingSource, this.dS_Display_All, "tbl_Religion");
            Bind(this.tblFeesTypeBindingSource2, this.dS_Display_All, "tbl_Fees_Type");
            Bind(this.tblcourseBindingSource, this.dS_Display_All, "tbl_course");
            Bind(this.tblAcademicYearBindingSource, this.dS_Display_All, "tbl_AcademicYear");
            Bind(this.tblcategoryBindingSource, this.dS_Display_All, "tbl_category");
            Bind(this.tblstudentallListCriteriaBindingSource, this.dS_Display_All, "tbl_student_all_List_Criteria");
            Bind(this.tblstudentallListCriteriaFinalBindingSource, this.dS_Display_All, "tbl_student_all_List_Criteria_Final");
            Bind(this.tblFeesTypeBindingSource, this.dS_Admission, "tbl_Fees_Type");
            Bind(this.tblFeesTypeBindingSource1, this.dS_Admission, "tbl_Fees_Type");
            Bind(this.dSCoursesBindingSource, this.dS_Admission, "DS_Courses");
            Bind(this.dSFeesHeadAllBindingSource, this.dS_FeesHead_All, "DS_FeesHead_All");
            Bind(this.tblGOIStatusBindingSource, this.dS_GOIStatus, "tbl_GOIStatus");
            Bind(this.tblCasteBindingSource, this.dS_Cast, "tbl_Caste");
            Bind(this.tblSubCasteBindingSource, this.dS_Subcaste, "tbl_SubCaste");
            Bind(this.tblSubjectBindingSource, this.dS_Subject, "tbl_Subject");
            Bind(this.dSAdmFeesStudentIDWiseBindingSource, this.dS_Reports, "DS_AdmFeesStudentIDWise");
            List(this.cmbReligion, this.tblReligionBindingSource, "Religion", "ID");
            List(this.cmbFeesType, this.tblFeesTypeBindingSource2, "feestype", "feestypeid");
            List(this.cmbCourseName, this.tblcourseBindingSource, "coursename", "courseid");
            List(this.cmbAcademicYear, this.tblAcademicYearBindingSource, "AcademicYear", "AcademicYear");
            List(this.cmbCategory, this.tblcategoryBindingSource, "categorycode", "categoryid");
            List(this.cmbCaste, this.tblCasteBindingSource, "CasteCode", "Casteid");
            List(this.cmbSubCaste, this.tblSubCasteBindingSource, "SubCaste", "SubCasteID");
            List(this.cmbGOIStatus, this.tblGOIStatusBindingSource, "GOIStatus", "ID");
            foreach (ComboBox combo in new[] { this.cmbTitle, this.cmbGender, this.cmbMinority, this.cmbPaymentMode, this.cmbTranType, this.cmbMotherTongue })
                combo.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbTitle.Items.AddRange(new object[] { "Mr.", "Miss", "Mrs." });
            this.cmbGender.Items.AddRange(new object[] { "Male", "Female" });
            this.cmbMinority.Items.AddRange(new object[] { "No", "Yes" });

            // Grids: the fee heads (column 8 is the part of the fees paid that goes to the head,
            // which txtFeesPaid_Leave fills; column 7 nothing uses), the subjects to tick, the
            // student list and the student's fees balance.
            Columns(this.gridFeesHead, this.dSFeesHeadAllBindingSource,
                this.feesHeadMasterIDDataGridViewTextBoxColumn, "FeesHeadMasterID", null, this.FeesHeadTypeID, "FeesHeadTypeID", null,
                this.srnoDataGridViewTextBoxColumn, "srno", "Sr. No.", this.feesHeadNameDataGridViewTextBoxColumn, "FeesHeadName", "Fees Head",
                this.feesHeadAmountDataGridViewTextBoxColumn, "FeesHeadAmount", "Amount", this.courseIDDataGridViewTextBoxColumn, "CourseID", null,
                this.feesTypeIDDataGridViewTextBoxColumn, "FeesTypeID", null, this.FeesHeadAmount, "", null, this.FinalAmount, "", "Paid");
            this.gridFeesHead.ReadOnly = true;
            this.feesHeadNameDataGridViewTextBoxColumn.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            Columns(this.DGSubject, this.tblSubjectBindingSource,
                this.iDDataGridViewTextBoxColumn, "ID", null, this.Column6, "", "Select", this.courseIDDataGridViewTextBoxColumn1, "CourseID", null,
                this.subjectCodeDataGridViewTextBoxColumn, "SubjectCode", "Code", this.subjectNameDataGridViewTextBoxColumn, "SubjectName", "Subject");
            foreach (DataGridViewColumn column in this.DGSubject.Columns)
                column.ReadOnly = column != this.Column6;
            this.subjectNameDataGridViewTextBoxColumn.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            Columns(this.dataGridView1, this.tblstudentallListCriteriaBindingSource,
                this.studentid, "studentid", "Student ID", this.GRN1, "GRN", "GRN", this.firstnameDataGridViewTextBoxColumn, "firstname", "First Name",
                this.middlenameDataGridViewTextBoxColumn, "middlename", "Middle Name", this.lastnameDataGridViewTextBoxColumn, "lastname", "Last Name",
                this.mothernameDataGridViewTextBoxColumn, "mothername", "Mother Name", this.coursename, "coursename", "Course",
                this.emailidDataGridViewTextBoxColumn, "emailid", "Email ID", this.mobileDataGridViewTextBoxColumn, "mobile", "Mobile",
                this.aadharcardDataGridViewTextBoxColumn, "aadharcard", "Aadhar Card", this.dOBDataGridViewTextBoxColumn, "DOB", "DOB",
                this.genderDataGridViewTextBoxColumn, "gender", "Gender", this.nationalityDataGridViewTextBoxColumn, "nationality", "Nationality",
                this.categoryidDataGridViewTextBoxColumn, "categoryid", null, this.religionDataGridViewTextBoxColumn, "religion", "Religion",
                this.minorityDataGridViewTextBoxColumn, "minority", "Minority", this.documentsDataGridViewTextBoxColumn, "documents", "Documents",
                this.categorycodeDataGridViewTextBoxColumn, "categorycode", "Category", this.StatusID, "StatusID", null, this.GRN, "GRN", null,
                this.AdmissionClass, "AdmissionClass", null, this.addressDataGridViewTextBoxColumn, "address", "Address");
            this.dataGridView1.ReadOnly = true;
            Columns(this.dataGridView2, this.dSAdmFeesStudentIDWiseBindingSource,
                this.admissionIDDataGridViewTextBoxColumn, "admissionID", "Admission ID", this.dataGridViewTextBoxColumn1, "studentid", "Student ID",
                this.fullNameDataGridViewTextBoxColumn, "FullName", "Name", this.admissionyearDataGridViewTextBoxColumn, "admissionyear", "Year",
                this.coursenameDataGridViewTextBoxColumn, "coursename", "Course", this.courseidDataGridViewTextBoxColumn2, "courseid", null,
                this.tdDataGridViewTextBoxColumn, "td", "Fees", this.tCDataGridViewTextBoxColumn, "TC", "Paid", this.tBalDataGridViewTextBoxColumn, "TBal", "Balance");
            this.dataGridView2.ReadOnly = true;

            // Texts, and the values the code reads back as numbers before anything is loaded.
            this.cmdAddNew.Text = "&New";
            this.cmdSave.Text = "&Save";
            this.cmdClose.Text = "&Close";
            this.cmdSelectStudent.Text = "Select Student";
            this.button1.Text = "Search";
            this.cmdAddCaste.Text = "+";
            this.cmdRefreshCaste.Text = "Refresh";
            this.cmdAddSubCaste.Text = "+";
            this.cmdRefreshSubCaste.Text = "Refresh";
            this.cmdHidePanel.Text = "Hide";
            this.cmdGetSubjectDetails.Text = "Get Subject Details";
            this.cmdOnlineRegisteredStudentList.Text = "Online Registered Students";
            this.cmdUpdateContactDetails.Text = "Update Contact";
            this.checkBox1.Text = "Existing Student";
            this.ChkUpdateSubject.Text = "Update Subjects";
            foreach (Control value in new Control[] { this.lblAdmissionID, this.lblTransactionID, this.lblTranTypeNo, this.lblFeesHeadMasterID,
                this.lblGRN, this.lblSectionID, this.lblTotalFees, this.txtStudentID, this.txtGRN, this.txtTotalFees, this.txtFeesPaid })
                value.Text = "0";
            this.txtNationality.Text = "Indian";
            this.txtStudentID.ReadOnly = true;
            this.txtAddress.Multiline = true;
            this.txtAddress.Height = 40;
            this.DateOfBirth.Format = DateTimePickerFormat.Custom;
            this.DateOfBirth.CustomFormat = "dd-MM-yyyy";
            this.AdmissionDate.Format = DateTimePickerFormat.Custom;
            this.AdmissionDate.CustomFormat = "dd-MM-yyyy";
            this.lblTotalFees.Font = new Font(this.Font, FontStyle.Bold);
            // These buttons have no handler in the code.
            foreach (Button idle in new[] { this.cmdSelectStudent, this.button1, this.cmdAddCaste, this.cmdAddSubCaste, this.cmdOnlineRegisteredStudentList,
                this.cmdUpdateContactDetails, this.cmdHidePanel })
                idle.Enabled = false;

            // Layout. tabPage1: the student on the left (groupBox2), the admission, its fee heads
            // and the payment on the right; tabPage2: the subjects; tabPage3: the student list.
            this.cmdAddCaste.Size = this.cmdAddSubCaste.Size = new Size(24, 23);
            Lay(this.tableLayoutPanel10, 2, this.txtSearch, this.button1);
            Lay(this.tableLayoutPanel7, 3, this.cmbCaste, this.cmdAddCaste, this.cmdRefreshCaste);
            Lay(this.tableLayoutPanel9, 3, this.cmbSubCaste, this.cmdAddSubCaste, this.cmdRefreshSubCaste);
            Lay(this.tableLayoutPanel8, 3, this.txtMobile, this.txtMobile2, this.cmdUpdateContactDetails);
            foreach (TableLayoutPanel row in new[] { this.tableLayoutPanel7, this.tableLayoutPanel8, this.tableLayoutPanel9, this.tableLayoutPanel10 })
            {
                row.AutoSize = false;
                row.Height = 30;
                row.Margin = Padding.Empty;
            }
            Lay(this.tableLayoutPanel2, 4,
                this.lblStudentID, "Student ID", this.txtStudentID, this.checkBox1, this.cmdSelectStudent,
                this.label2, "Title", this.cmbTitle, this.label31, "GRN", this.txtGRN,
                this.lblFirstName, "First Name", this.txtFirstName, this.lblMiddleName, "Middle Name", this.txtMiddleName,
                this.lblLastName, "Last Name", this.txtLastName, this.lblMotherName, "Mother Name", this.txtMotherName,
                this.lblFatherFullName, "Father Full Name", this.txtFatherFullName, this.lblGender, "Gender", this.cmbGender,
                this.lblDOB, "Date of Birth", this.DateOfBirth, this.lblPlaceOfBirth, "Place of Birth", this.txtPlaceOfBirth,
                this.lblNationality, "Nationality", this.txtNationality, this.label8, "Mother Tongue", this.cmbMotherTongue,
                this.lblCategory, "Category", this.cmbCategory, this.lblReligion, "Religion", this.cmbReligion,
                this.lblCaste, "Caste", this.tableLayoutPanel7, this.lblSubcaste, "Sub Caste", this.tableLayoutPanel9,
                this.lblMinority, "Minority", this.cmbMinority, this.lblAadharnumber, "Aadhar Number", this.txtAadharCard,
                this.lblMobile, "Mobile", this.tableLayoutPanel8, 3,
                this.lblEmailId, "Email ID", this.txtEmail, this.lblDocuments, "Documents", this.txtDocuments,
                this.lblAddress, "Address", this.txtAddress, 3,
                this.label1, "PRN Number", this.txtPRNNumber, this.label7, "Saral ID", this.txtSaralID,
                this.label9, "DigiLocker ID", this.txtDigiLockerID, this.label11, "ABC ID", this.txtABCId,
                this.lblPreviousInstitute, "Previous Institute", this.txtPreviousCollege, this.label12, "Previous Class", this.txtPreviousCollegeClass,
                this.lblBankDetails, "Bank Details", this.txtBankDetails, 3);
            Box(this.groupBox2, "Student Details", this.tableLayoutPanel2);
            this.groupBox2.Dock = DockStyle.Left;
            this.groupBox2.Width = 640;
            this.tableLayoutPanel2.AutoScroll = true;
            this.tableLayoutPanel2.AutoSize = false;
            Lay(this.tableLayoutPanel3, 4,
                this.lblAdmissionDate, "Admission Date", this.AdmissionDate, this.label4, "Academic Year", this.cmbAcademicYear,
                this.lblCourse, "Course", this.cmbCourseName, this.lblFeesType, "Fees Type", this.cmbFeesType,
                this.lblReceiptNumber, "Receipt", this.cmbTranType, this.label13, "Admission Year", this.cmbAdmissionYear,
                this.lblGOIStatus, "GOI Status", this.cmbGOIStatus, this.label5, "Admission By", this.txtAdmissionBy,
                this.label3, "Remarks", this.txtRemarks, this.cmdOnlineRegisteredStudentList, 2);
            Box(this.groupBox3, "Admission", this.tableLayoutPanel3);
            Lay(this.tableLayoutPanel4, 4,
                this.label6, "Course Fees", this.lblTotalFees, this.lblTotal, "Total Fees", this.txtTotalFees,
                this.lblFirstInstallment, "Fees Paid", this.txtFeesPaid, this.lblPaymentMode, "Payment Mode", this.cmbPaymentMode,
                this.lblPaymentDetails, "Payment Details", this.txtPaymentDetails, 3);
            Box(this.groupBox1, "Fees", this.tableLayoutPanel4);
            Lay(this.tableLayoutPanel6, 1, this.groupBox3, this.gridFeesHead, this.groupBox1);
            Rows(this.tableLayoutPanel6, 170, 0, 110);
            Lay(this.tableLayoutPanel12, 1, this.cmdHidePanel, this.dataGridView2);
            Rows(this.tableLayoutPanel12, 32, 0);
            this.PanelStudentFeesBal.Controls.Add(this.tableLayoutPanel12);
            this.PanelStudentFeesBal.Dock = DockStyle.Fill;
            this.PanelStudentFeesBal.Visible = false;
            this.tabPage1.Controls.Add(this.PanelStudentFeesBal);
            this.tabPage1.Controls.Add(this.tableLayoutPanel6);
            this.tabPage1.Controls.Add(this.groupBox2);
            Lay(this.tableLayoutPanel5, 2, this.cmdGetSubjectDetails, this.ChkUpdateSubject);
            this.tableLayoutPanel5.Dock = DockStyle.Top;
            this.DGSubject.Dock = DockStyle.Fill;
            this.tabPage2.Controls.Add(this.DGSubject);
            this.tabPage2.Controls.Add(this.tableLayoutPanel5);
            Lay(this.tableLayoutPanel11, 1, this.tableLayoutPanel10, this.dataGridView1);
            Rows(this.tableLayoutPanel11, 34, 0);
            Box(this.groupBox5, "Students", this.tableLayoutPanel11);
            this.tabPage3.Controls.Add(this.groupBox5);
            this.tabPage1.Text = "Admission";
            this.tabPage2.Text = "Subjects";
            this.tabPage3.Text = "Student List";
            this.tabControl1.Controls.AddRange(new Control[] { this.tabPage1, this.tabPage2, this.tabPage3 });
            this.tabControl1.Dock = DockStyle.Fill;
            Lay(this.tableLayoutPanel1, 13, this.cmdAddNew, this.cmdSave, this.cmdClose,
                this.lblTransactionID1, "Transaction ID", this.lblTransactionID, this.lblTransactionID2, "Receipt No.", this.lblTranTypeNo,
                this.label10, "Admission ID", this.lblAdmissionID, this.label30, "Fees Head Master", this.lblFeesHeadMasterID,
                this.lblGRN, this.lblSectionID);
            this.tableLayoutPanel1.Dock = DockStyle.Bottom;
            this.lblGRN.Visible = false;
            this.lblSectionID.Visible = false;

            this.ClientSize = new Size(1280, 720);
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.tableLayoutPanel1);
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Admission";

            this.Load += new EventHandler(this.frm_Admission_Load);
            this.tabPage1.Click += new EventHandler(this.tabPage1_Click);
            this.cmdAddNew.Click += new EventHandler(this.cmdAddNew_Click);
            this.cmdSave.Click += new EventHandler(this.cmdSave_Click);
            this.cmdClose.Click += new EventHandler(this.cmdClose_Click);
            this.cmdGetSubjectDetails.Click += new EventHandler(this.cmdGetSubjectDetails_Click);
            this.cmdRefreshCaste.Click += new EventHandler(this.cmdRefreshCaste_Click);
            this.cmdRefreshSubCaste.Click += new EventHandler(this.cmdRefreshSubCaste_Click);
            this.cmbCourseName.SelectedIndexChanged += new EventHandler(this.cmbFeesType_SelectedIndexChanged);
            this.cmbFeesType.SelectedIndexChanged += new EventHandler(this.cmbFeesType_SelectedIndexChanged);
            this.txtFeesPaid.Leave += new EventHandler(this.txtFeesPaid_Leave);
            this.ResumeLayout(false);
        }

        private static void Bind(BindingSource source, System.Data.DataSet dataSet, string table)
        {
            source.DataSource = dataSet;
            source.DataMember = table;
        }

        private static void List(ComboBox combo, BindingSource source, string display, string value)
        {
            combo.DropDownStyle = ComboBoxStyle.DropDownList;
            combo.DataSource = source;
            combo.DisplayMember = display;
            combo.ValueMember = value;
        }

        /// <summary>
        /// Gives the grid its columns, as triples of column, data property ("" for a column the
        /// code fills) and header (null for a hidden column), and binds it.
        /// </summary>
        private static void Columns(DataGridView grid, BindingSource source, params object[] columns)
        {
            grid.AutoGenerateColumns = false;
            grid.AllowUserToAddRows = false;
            grid.AllowUserToDeleteRows = false;
            grid.Dock = DockStyle.Fill;
            for (int i = 0; i < columns.Length; i += 3)
            {
                DataGridViewColumn column = (DataGridViewColumn)columns[i];
                column.DataPropertyName = (string)columns[i + 1];
                column.HeaderText = (string)columns[i + 2];
                column.Visible = columns[i + 2] != null;
                grid.Columns.Add(column);
            }
            grid.DataSource = source;
        }

        /// <summary>
        /// Lays controls out in a table of the given number of columns, row after row. A string
        /// after a label is its text; a number after a control is how many columns it spans.
        /// </summary>
        private static void Lay(TableLayoutPanel table, int columnCount, params object[] items)
        {
            table.ColumnCount = columnCount;
            table.Dock = DockStyle.Fill;
            table.AutoSize = true;
            for (int i = 0; i < columnCount; i++)
                table.ColumnStyles.Add(columnCount == 4 ? (i % 2 == 0 ? new ColumnStyle(SizeType.AutoSize) : new ColumnStyle(SizeType.Percent, 50))
                    : i == 0 && columnCount <= 3 ? new ColumnStyle(SizeType.Percent, 100) : new ColumnStyle(SizeType.AutoSize));
            Control last = null;
            int cells = 0;
            foreach (object item in items)
            {
                if (item is string)
                    last.Text = (string)item;
                else if (item is int)
                {
                    table.SetColumnSpan(last, (int)item);
                    cells += (int)item - 1;
                }
                else
                {
                    last = (Control)item;
                    cells++;
                    if (last is Button)
                        last.Anchor = AnchorStyles.Left;
                    else
                        last.Dock = DockStyle.Fill;
                    if (last is Label || last is CheckBox || last is Button)
                        last.AutoSize = true;
                    if (last is Label)
                        ((Label)last).TextAlign = ContentAlignment.MiddleLeft;
                    table.Controls.Add(last);
                }
            }
            // The rows take their height from their controls; a last, empty row takes the rest.
            if (columnCount > 1)
            {
                table.RowCount = (cells + columnCount - 1) / columnCount + 1;
                for (int i = 1; i < table.RowCount; i++)
                    table.RowStyles.Add(new RowStyle(SizeType.AutoSize));
                table.RowStyles.Add(new RowStyle(SizeType.Percent, 100));
            }
        }

        private static void Rows(TableLayoutPanel table, params float[] heights)
        {
            table.AutoSize = false;
            foreach (float height in heights)
                table.RowStyles.Add(height > 0 ? new RowStyle(SizeType.Absolute, height) : new RowStyle(SizeType.Percent, 100));
        }

        private static void Box(GroupBox box, string text, Control content)
        {
            box.Text = text;
            box.Dock = DockStyle.Fill;
            box.Controls.Add(content);
        }
    }
}
