/*
 * Enters a student and that student's admission in one step, without collecting fees. Load fills
 * the look-up lists, and Missing checks the required fields in screen order. Save writes the
 * ClsStudent row first, then a ClsAdmission row that points to the new student ID. After a save
 * only the text boxes are cleared, so the lists and dates stay set for the next student of the
 * same class and year.
 */
using System;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;

namespace CMS.DATA_ENTRY
{
    /// <summary>
    /// Data Entry Student: back-entry of a student and an admission without a fee receipt (ClsStudent and ClsAdmission).
    /// </summary>
    public class Frm_DataEntry_Student : Form
    {
        private TableLayoutPanel tableLayoutPanel1;
        private TextBox txtFirstName;
        private TextBox txtMiddleName;
        private TextBox txtLastName;
        private TextBox txtMotherName;
        private ComboBox cmbGender;
        private DateTimePicker DateOfBirth;
        private TextBox txtMobile;
        private TextBox txtAddress;
        private ComboBox cmbCategory;
        private ComboBox cmbCaste;
        private ComboBox cmbReligion;
        private ComboBox cmbAcademicYear;
        private ComboBox cmbCourseName;
        private ComboBox cmbFeesType;
        private DateTimePicker AdmissionDate;
        private Button cmdSave;
        private Button cmdClose;

        public Frm_DataEntry_Student()
        {
            InitializeComponent();
        }

        private void Frm_DataEntry_Student_Load(object sender, EventArgs e)
        {
            try
            {
                Functions.FillCombobox(cmbCategory, "tbl_Category", "categoryid", "categorycode", "", "categorycode");
                Functions.FillCombobox(cmbCaste, "tbl_Caste", "Casteid", "CasteCode", "", "CasteCode");
                Functions.FillCombobox(cmbReligion, "tbl_Religion", "ID", "Religion", "", "Religion");
                // The ORDER BY puts the years flagged by defaultYear first, then the newest.
                Functions.FillCombobox(cmbAcademicYear, "tbl_AcademicYear", "AcademicYear", "AcademicYear", " ORDER BY [defaultYear] DESC,[AcademicYear] DESC", "");
                Functions.FillCombobox(cmbCourseName, "tbl_Course", "courseid", "coursename", "", "coursename");
                Functions.FillCombobox(cmbFeesType, "tbl_Fees_Type", "feestypeid", "feestype", "", "feestype");
            }
            catch (SqlException ex)
            {
                MessageBox.Show(ex.Message, "error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>The first empty required field's message, or null.</summary>
        private string Missing()
        {
            // The checks run top to bottom and the first failure wins, so a form missing both the
            // last name and the course reports only the last name.
            if (txtFirstName.Text.Trim() == "") return "ENTER FIRST NAME.";
            if (txtLastName.Text.Trim() == "") return "ENTER LAST NAME.";
            if (cmbGender.Text == "") return "Select Gender.";
            if (cmbCourseName.SelectedValue == null) return "Select Course.";
            if (cmbAcademicYear.SelectedValue == null) return "Select Admission Yr.";
            if (cmbFeesType.SelectedValue == null) return "Select Fees Type.";
            return null;
        }

        /// <summary>Saves a new student (GRN = student ID, as the admission form gives it) and its admission, with no receipt.</summary>
        private void cmdSave_Click(object sender, EventArgs e)
        {
            string message = Missing();
            if (message != null)
            {
                MessageBox.Show(message);
                return;
            }
            ClsStudent student = new ClsStudent();
            // The new student ID is taken first because the GRN and the admission both reuse it:
            // student ID 1042 gets GRN "1042".
            student.StudentID = Functions.GetNewIDWithWhere("tbl_Student", "studentid", "");
            student.Firstname = txtFirstName.Text.Trim();
            student.Middlename = txtMiddleName.Text.Trim();
            student.Lastname = txtLastName.Text.Trim();
            student.Mothername = txtMotherName.Text.Trim();
            student.FatherFullName = student.PlaceOfBirth = student.Nationality = student.Emailid = student.Mobile2 = student.Aadharcard = "";
            student.Gender = cmbGender.Text;
            student.DOB = DateOfBirth.Value;
            student.DOBInWords = DateUtility.GetWord(DateOfBirth.Value);
            student.Address = txtAddress.Text.Trim();
            student.Mobile = txtMobile.Text.Trim();
            // Convert.ToInt32 turns a null SelectedValue into 0, so category and caste may be left
            // blank and then store 0.
            student.Categoryid = Convert.ToInt32(cmbCategory.SelectedValue);
            student.CasteId = Convert.ToInt32(cmbCaste.SelectedValue);
            // Religion is stored as the shown name, not as its ID.
            student.Religion = cmbReligion.Text;
            student.Minority = "No";
            student.Documents = student.PRNNumber = student.BankDetails = student.SaralID = student.POBTq = student.POBDistrict = "";
            student.DigiLockerID = student.ABCID = student.PreviousCollege = student.PreviousCollegeClass = "";
            student.User_ID = Statics.UserID;
            student.DateModified = Statics.GetServerDate;
            student.GRN = student.StudentID.ToString();
            student.StatusId = 1;
            // AdmissionClass takes the course ID that is also chosen for the admission below.
            student.AdmissionClass = Convert.ToInt32(cmbCourseName.SelectedValue);
            student.Insert(student, "New");

            // The admission goes in after the student row and uses that row's StudentID and GRN.
            ClsAdmission admission = new ClsAdmission();
            admission.AdmissionID = Functions.GetNewIDWithWhere("tbl_Admission", "AdmissionID", "");
            admission.Studentid = student.StudentID;
            admission.Courseid = Convert.ToInt32(cmbCourseName.SelectedValue);
            // The audit times take the server date, but the admission date is the one picked on
            // the form.
            admission.AdmissionDate = AdmissionDate.Value;
            admission.Admissionyear = Convert.ToString(cmbAcademicYear.SelectedValue);
            admission.FeesTypeID = Convert.ToInt32(cmbFeesType.SelectedValue);
            admission.StatusID = 1;
            admission.User_ID = admission.CreatedBy = admission.LastModifiedBy = Statics.UserID;
            admission.DateModified = admission.CreatedOn = admission.LastModifiedOn = Statics.GetServerDate;
            admission.PreviousCollege = admission.BankDetails = admission.GOIStatus = admission.AdmissionBy = admission.SubjectList = admission.Remarks = "";
            admission.GRN = student.GRN;
            admission.SystemName = Statics.SystemName;
            admission.SystemMacAddress = Statics.SystemMacAddress;
            admission.Insert(admission, "New");
            MessageBox.Show("Data Saved Successfully.", Statics.ProjectName, MessageBoxButtons.OK, MessageBoxIcon.Information);
            txtFirstName.Text = txtMiddleName.Text = txtLastName.Text = txtMotherName.Text = txtMobile.Text = txtAddress.Text = "";
            txtFirstName.Focus();
        }

        private void cmdClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Every list is a DropDownList, so only listed items can be chosen, and Text stays empty
        /// until one is picked.
        /// </summary>
        private static ComboBox List(string name)
        {
            return new ComboBox { Name = name, Width = 180, DropDownStyle = ComboBoxStyle.DropDownList };
        }

        /// <summary>
        /// Controls are added as label-then-field pairs across four columns, so two fields share
        /// each row. Save and Close get empty labels to keep that pairing.
        /// </summary>
        private void InitializeComponent()
        {
            this.tableLayoutPanel1 = new TableLayoutPanel { Name = "tableLayoutPanel1", Dock = DockStyle.Fill, ColumnCount = 4, Padding = new Padding(8), AutoScroll = true };
            this.txtFirstName = new TextBox { Name = "txtFirstName", Width = 180 };
            this.txtMiddleName = new TextBox { Name = "txtMiddleName", Width = 180 };
            this.txtLastName = new TextBox { Name = "txtLastName", Width = 180 };
            this.txtMotherName = new TextBox { Name = "txtMotherName", Width = 180 };
            this.cmbGender = List("cmbGender");
            this.cmbGender.Items.AddRange(new object[] { "Male", "Female" });
            this.DateOfBirth = new DateTimePicker { Name = "DateOfBirth", Width = 120, Format = DateTimePickerFormat.Short };
            this.txtMobile = new TextBox { Name = "txtMobile", Width = 180 };
            this.txtAddress = new TextBox { Name = "txtAddress", Width = 180 };
            this.cmbCategory = List("cmbCategory");
            this.cmbCaste = List("cmbCaste");
            this.cmbReligion = List("cmbReligion");
            this.cmbAcademicYear = List("cmbAcademicYear");
            this.cmbCourseName = List("cmbCourseName");
            this.cmbFeesType = List("cmbFeesType");
            this.AdmissionDate = new DateTimePicker { Name = "AdmissionDate", Width = 120, Format = DateTimePickerFormat.Short };
            this.cmdSave = new Button { Name = "cmdSave", Text = "&Save", Size = new Size(90, 28) };
            this.cmdClose = new Button { Name = "cmdClose", Text = "&Close", Size = new Size(90, 28) };
            this.cmdSave.Click += new EventHandler(this.cmdSave_Click);
            this.cmdClose.Click += new EventHandler(this.cmdClose_Click);
            this.SuspendLayout();
            object[] fields = { "First Name", this.txtFirstName, "Middle Name", this.txtMiddleName, "Last Name", this.txtLastName,
                "Mother Name", this.txtMotherName, "Gender", this.cmbGender, "Date of Birth", this.DateOfBirth, "Mobile", this.txtMobile,
                "Address", this.txtAddress, "Category", this.cmbCategory, "Caste", this.cmbCaste, "Religion", this.cmbReligion,
                "Academic Year", this.cmbAcademicYear, "Course", this.cmbCourseName, "Fees Type", this.cmbFeesType,
                "Admission Date", this.AdmissionDate, "", this.cmdSave, "", this.cmdClose };
            for (int i = 0; i < fields.Length; i += 2)
            {
                this.tableLayoutPanel1.Controls.Add(new Label { Text = (string)fields[i], AutoSize = true, Margin = new Padding(3, 7, 3, 3) });
                this.tableLayoutPanel1.Controls.Add((Control)fields[i + 1]);
            }
            this.ClientSize = new Size(620, 420);
            this.Controls.Add(this.tableLayoutPanel1);
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Data Entry Student";
            this.Load += new EventHandler(this.Frm_DataEntry_Student_Load);
            this.ResumeLayout(false);
        }
    }
}
