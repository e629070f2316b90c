/*
 * Loads one admission into the admission form for editing, and saves new or edited admissions
 * across the student, admission, transaction, transaction detail and admission-subject tables.
 * getAdmissionData fills the form from the admission row, its student and its first active fee
 * transaction, then ticks the admission's saved subjects in the subject grid. cmdSave_Click
 * validates the form, writes the student (only when a new one is needed) and the admission, sends
 * the transaction master, an optional log row and the per-head fee details as one batch, rewrites
 * the subject rows, and then resets the form. The branches taken depend on the shared
 * Statics.Flag_Admission_N_E value ("New" or "Edit") and on checkBox1: when it is checked the
 * student in txtStudentID is reused, and when it is unchecked a new student row is created.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Windows.Forms;
using System.Configuration;
using System.Globalization;

namespace CMS
{
    public partial class Frm_Admission : Form
    {
        /// <summary>
        /// Fills the whole form for the admission whose ID is in Statics.AdmissionID_Edit, so that
        /// value must be set first. Three queries run in turn on one connection, and each is keyed
        /// on a value the previous one put on screen: the admission row supplies txtStudentID and
        /// lblAdmissionID, which key the student and transaction queries. When a query returns no
        /// row, the controls keep their earlier values. When it returns several rows, the last row
        /// wins.
        /// </summary>
        private void getAdmissionData()
        {
            // Holds the subject query text, used after the main try block.
            string Subject_Value;
            try
            {
                using (SqlConnection con = new SqlConnection(ConStr))
                {
                    SqlCommand cmd = new SqlCommand();
                    cmd.Connection = con;
                    con.Open();
                    cmd.CommandText = "SELECT admissionID, studentid, courseid, admissionDate, admissionyear, FeesTypeID, TotalFees, StatusID, FeesHeadMasterID, User_ID, DateModified, PreviousCollege, \r\n                    GRN, RollNumber, DivisionID, Adm03, GOIStatus, BankDetails, AdmissionBy,Remarks  FROM tbl_admission  where admissionID=" + Statics.AdmissionID_Edit.ToString();
                    SqlDataReader reader = cmd.ExecuteReader();
                    while (reader.Read())
                    {
                        // lblAdmissionID is refilled from the row rather than copied from Statics,
                        // and the transaction and subject queries below are keyed on it.
                        lblAdmissionID.Text = reader["admissionID"].ToString();
                        txtStudentID.Text = reader["studentid"].ToString();
                        cmbCourseName.SelectedValue = Convert.ToString(reader["courseid"]);
                        cmbFeesType.SelectedValue = Convert.ToString(reader["FeesTypeID"]);
                        // Also stored in the form's FeesTypeID field, which is shared with the
                        // rest of the form.
                        FeesTypeID = Convert.ToInt32(reader["FeesTypeID"]);
                        AdmissionDate.Value = Convert.ToDateTime(reader["admissionDate"].ToString());
                        // Runs the fees-type handler by hand with a null sender, once course, fees
                        // type and date are on screen. The stored FeesHeadMasterID and TotalFees
                        // read after this call replace whatever the handler filled in. Academic
                        // year still holds its previous text at this point, because it is set
                        // further down.
                        cmbFeesType_SelectedIndexChanged(null, EventArgs.Empty);
                        lblFeesHeadMasterID.Text = reader["FeesHeadMasterID"].ToString();
                        txtPreviousCollege.Text = reader["PreviousCollege"].ToString();
                        cmbAcademicYear.Text = reader["admissionyear"].ToString();
                        cmbGOIStatus.Text = reader["GOIStatus"].ToString();
                        txtBankDetails.Text = reader["BankDetails"].ToString();
                        // This is the stored admission total; it is replaced below by the
                        // transaction's totalDebit when an active admission transaction exists.
                        txtTotalFees.Text = reader["TotalFees"].ToString();
                        txtAdmissionBy.Text = reader["AdmissionBy"].ToString();
                        txtRemarks.Text = reader["Remarks"].ToString();
                    }
                    // Disposing the reader closes it. Without MARS a connection allows only one
                    // open reader, so it must be closed before the next ExecuteReader on the same
                    // connection.
                    cmd.Dispose();
                    reader.Dispose();
                    // Convert.ToInt32 turns a non-numeric student box into a FormatException. The
                    // catch below reports it, which ends the load before any subjects are ticked.
                    cmd.CommandText = "SELECT  studentID,firstname,middlename,lastname,mothername,gender,DOB\r\n                                               ,nationality,Address,emailid,mobile,categoryid,religion,aadharcard,\r\n                                                minority,documents,User_ID,DateModified,FatherFullName,PlaceOfBirth,\r\n                                                DOBInWords,PRNNumber,GRN,StatusID,AdmissionClass,CasteID,BankDetails,\r\n                                                Std01,Std02,SaralID,MotherTongueID,DigiLockerID,ABCID  FROM tbl_Student where studentID=" + Convert.ToInt32(txtStudentID.Text).ToString();
                    SqlDataReader reader1 = cmd.ExecuteReader();
                    while (reader1.Read())
                    {
                        txtFirstName.Text = reader1["firstname"].ToString();
                        txtMiddleName.Text = reader1["middlename"].ToString();
                        txtLastName.Text = reader1["lastname"].ToString();
                        txtMotherName.Text = reader1["mothername"].ToString();
                        cmbGender.Text = reader1["gender"].ToString();
                        // The date goes through ToString and back. A NULL DOB gives "", and
                        // Convert.ToDateTime("") throws, which the catch reports.
                        DateOfBirth.Value = Convert.ToDateTime(reader1["DOB"].ToString());
                        txtNationality.Text = reader1["nationality"].ToString();
                        txtAddress.Text = reader1["Address"].ToString();
                        txtEmail.Text = reader1["emailid"].ToString();
                        txtMobile.Text = reader1["mobile"].ToString();
                        cmbCategory.SelectedValue = Convert.ToInt32(reader1["categoryid"]);
                        cmbCaste.SelectedValue = Convert.ToInt32(reader1["CasteId"]);
                        cmbReligion.Text = reader1["religion"].ToString();
                        txtAadharCard.Text = reader1["aadharcard"].ToString();
                        cmbMinority.Text = reader1["minority"].ToString();
                        txtDocuments.Text = reader1["documents"].ToString();
                        txtFatherFullName.Text = reader1["FatherFullName"].ToString();
                        txtPlaceOfBirth.Text = reader1["PlaceOfBirth"].ToString();
                        // GRN is shown twice, as a label and as an editable box; the save reads
                        // txtGRN.
                        lblGRN.Text = reader1["GRN"].ToString();
                        txtGRN.Text = reader1["GRN"].ToString();
                        txtSaralID.Text = reader1["SaralID"].ToString();
                        cmbMotherTongue.SelectedValue = Convert.ToInt32(reader1["MotherTongueID"]);
                        txtDigiLockerID.Text = reader1["DigiLockerID"].ToString();
                        txtABCId.Text = reader1["ABCID"].ToString();
                    }
                    cmd.Dispose();
                    reader1.Dispose();
                    // Picks at most one row: the active (TransactionStatus=1) transaction of type
                    // 1 for this admission. Type 1 is also the type whose next TranTypeNo is drawn
                    // on save.
                    cmd.CommandText = "SELECT top(1) transactionID,TranTypeNo,totalDebit, TotalCredit, PaymentMode, PaymentDetails, TranTypeID, AdmissionID FROM tbl_TransactionMaster\r\n                                    WHERE (AdmissionID = " + Convert.ToInt32(lblAdmissionID.Text).ToString() + ") AND (TranTypeID = 1) and TransactionStatus=1";

                    SqlDataReader reader2 = cmd.ExecuteReader();
                    while (reader2.Read())
                    {
                        lblTransactionID.Text = reader2["transactionID"].ToString();
                        // Overwrites the admission's TotalFees with the transaction's debit, so
                        // when both exist the transaction figure is what the form shows.
                        txtTotalFees.Text = reader2["totalDebit"].ToString();
                        // A DBNull credit makes Convert.ToDecimal throw InvalidCastException,
                        // which ends up in the catch below.
                        txtFeesPaid.Text = Convert.ToDecimal(reader2["TotalCredit"]).ToString();
                        cmbPaymentMode.Text = reader2["PaymentMode"].ToString();
                        txtPaymentDetails.Text = reader2["PaymentDetails"].ToString();
                        lblTranTypeNo.Text = reader2["TranTypeNo"].ToString();
                    }
                    // Leaves the cursor in the fees-paid box, ready for an amount.
                    txtFeesPaid.Focus();
                    cmd.Dispose();
                    reader2.Dispose();
                }
            }
            catch (Exception ex)
            {
                // A failure in any of the three queries is only shown. The return then skips the
                // subject step, so the grid is not ticked for a half-loaded admission.
                MessageBox.Show(ex.Message);
                return;
            }
            // These are the same subject steps as GetSubjectDetails: refill the grid's table for
            // the selected course, then tick each subject saved for this admission.
            DGSubject.Refresh();
            // Reads cmbCourseName.SelectedValue, so it must run after the course has been set from
            // the admission row.
            this.tbl_SubjectTableAdapter.Fill(this.dS_Subject.tbl_Subject, Convert.ToInt32(cmbCourseName.SelectedValue));
            Subject_Value = "SELECT [SubjectID] FROM tbl_Admission_Subjects where AdmissionID=" + Convert.ToInt32(lblAdmissionID.Text).ToString();
            using (SqlConnection con = new SqlConnection(ConStr))
            {
                SqlCommand cmd = new SqlCommand();
                cmd.Connection = con;
                con.Open();
                cmd.CommandText = Subject_Value;
                SqlDataReader reader3 = cmd.ExecuteReader();
                // For every saved SubjectID the whole grid is scanned, so the work is grid rows
                // times saved subjects. Cells[0] holds the subject ID and Cells[1] the tick box,
                // and a saved subject no longer in the course list matches nothing.
                while (reader3.Read())
                {
                    for (int i = 0; i <= DGSubject.Rows.Count - 1; i++)
                    {
                        if (Convert.ToInt32(DGSubject.Rows[i].Cells[0].Value) == Convert.ToInt32(reader3["SubjectID"]))
                        {
                            DGSubject.Rows[i].Cells[1].Value = true;
                        }
                    }
                }
                con.Close();
            }
        }
        /// <summary>
        /// Ticks the saved subjects of the admission in lblAdmissionID, in a grid freshly filled
        /// for the selected course. lblAdmissionID must hold a number; otherwise Convert.ToInt32
        /// throws, and there is no catch here. With the "0" left by ClearAllFields, the course's
        /// subjects are shown unticked.
        /// </summary>
        private void GetSubjectDetails()
        {
            DGSubject.Refresh();
            this.tbl_SubjectTableAdapter.Fill(this.dS_Subject.tbl_Subject, Convert.ToInt32(cmbCourseName.SelectedValue));
            string Subject_Value = "SELECT [SubjectID] FROM tbl_Admission_Subjects where AdmissionID=" + Convert.ToInt32(lblAdmissionID.Text).ToString();
            using (SqlConnection con = new SqlConnection(ConStr))
            {
                SqlCommand cmd = new SqlCommand();
                cmd.Connection = con;
                con.Open();
                cmd.CommandText = Subject_Value;

                SqlDataReader reader3 = cmd.ExecuteReader();
                while (reader3.Read())
                {
                    for (int i = 0; i <= DGSubject.Rows.Count - 1; i++)
                    {
                        if (Convert.ToInt32(DGSubject.Rows[i].Cells[0].Value) == Convert.ToInt32(reader3["SubjectID"]))
                        {
                            DGSubject.Rows[i].Cells[1].Value = true;
                        }
                    }
                }
                con.Close();
            }
        }
        /// <summary>
        /// Reloads the fee heads for the chosen course, fees type and academic year, and recomputes
        /// the total fees from them.
        /// </summary>
        private void cmbFeesType_SelectedIndexChanged_Event()
        {
            int v_CourseID = Convert.ToInt32(cmbCourseName.SelectedValue);
            int v_FeesTypeID = Convert.ToInt32(cmbFeesType.SelectedValue);
            // All three choices should be made first: an empty combo converts to 0, and an empty
            // year goes through as empty text. The last argument is fixed at 1.
            this.dS_FeesHead_AllTableAdapter.Fill(this.dS_FeesHead_All._DS_FeesHead_All, v_CourseID, v_FeesTypeID, cmbAcademicYear.Text, 1);
            // The first row's Cells[0] becomes the fees-head master ID used on save. If the grid
            // is empty the label keeps its old value, while a null cell clears it to "".
            if (gridFeesHead.Rows.Count > 0)
            {
                if (gridFeesHead.Rows[0].Cells[0].Value != null)
                {
                    lblFeesHeadMasterID.Text = gridFeesHead.Rows[0].Cells[0].Value.ToString();
                }
                else
                {
                    lblFeesHeadMasterID.Text = "";
                }
            }
            // Cells[4] holds each head's amount. Convert.ToInt32 turns a null cell into 0 and
            // rounds a numeric fraction to even. For example, heads of 1000, 2500 and 500 give
            // 4000, while 100.5 adds only 100.
            int total = 0;
            for (int i = 0; i < gridFeesHead.RowCount; i++)
            {
                total = total + Convert.ToInt32(gridFeesHead.Rows[i].Cells[4].Value);
            }
            txtTotalFees.Text = total.ToString();
        }

        /// <summary>
        /// Saves the form as a new or edited admission according to Statics.Flag_Admission_N_E. The
        /// writes follow a fixed order: student (new student only), admission, admission type, one
        /// transaction batch, subjects, then notices. Each later step reads the IDs that earlier
        /// ones placed in lblAdmissionID, txtStudentID and lblTransactionID. A failed batch returns
        /// before the subjects are saved, and nothing in this method undoes the student and
        /// admission writes made before it.
        /// </summary>
        private void cmdSave_Click(object sender, EventArgs e)
        {
            
            // Collects the SQL text of the transaction batch, which is sent as one command further
            // down.
            string Strsql1 = "";
            // The entered total may equal lblTotalFees but not exceed it: 12000 against 12000
            // passes, while 12500 stops the save. Both texts must parse as decimals.
            if (Convert.ToDecimal(txtTotalFees.Text) > Convert.ToDecimal(lblTotalFees.Text))
            {
                MessageBox.Show("Student Admission Fees can not be more than Course Fees.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                txtTotalFees.Focus();
                return;
            }

            // For a new admission of an existing student, this refuses a second enrolment in the
            // same course. A second check, by course and academic year, follows after the IDs are
            // drawn.
            if (Statics.Flag_Admission_N_E == "New")
            {
                if (checkBox1.Checked == true)
                {
                    if (Functions.CheckAdmissionExists(Convert.ToInt32(txtStudentID.Text), Convert.ToInt32(cmbCourseName.SelectedValue)))
                        {
                            MessageBox.Show("Student Already Enrolled to this class.");
                        return;
                        }
                }
            }
            
            // Edits need user type "A" and a real student ID. A value below 1, such as the "0"
            // left by ClearAllFields, stops the save.
            if (Statics.Flag_Admission_N_E == "Edit")
            {
                if(Statics.UserType!="A")
                {
                    MessageBox.Show("Only Admin Can Edit Record.");
                    return;
                }
                if (Convert.ToInt32(txtStudentID.Text) < 1) //this will happen when New is selected
                {
                    MessageBox.Show("Select Student Properly");
                    return;
                }

            }




            // Called with the Save button's own sender and args, before any step reads txtFeesPaid
            // for the credit or the detail rows.
            txtFeesPaid_Leave(sender, e); //This method will calculate Fees paid by Student.

            // These checks apply only when a new student row will be created; an existing
            // student's details are not checked again.
            if (checkBox1.Checked == false)//this is New Admission
            {
                #region New Student Validations
                if (cmbCategory.Text == "")
                {
                    MessageBox.Show("Select Category.");
                    cmbCategory.Focus();
                    return;
                }
                if (cmbCaste.Text == "")
                {
                    MessageBox.Show("Select Caste.");
                    cmbCaste.Focus();
                    return;
                }
                if (cmbReligion.Text == "")
                {
                    MessageBox.Show("Select Reli.");
                    cmbReligion.Focus();
                    return;
                }
                if (cmbGender.Text == "")
                {
                    MessageBox.Show("Select Gender.");
                    cmbGender.Focus();
                    return;
                }
                if (cmbMinority.Text == "")
                {
                    MessageBox.Show("Select Minority.");
                    cmbMinority.Focus();
                    return;
                }
                if (txtFirstName.Text == "")
                {
                    MessageBox.Show("ENTER FIRST NAME.");
                    txtFirstName.Focus();
                    return;
                }
                if (txtMiddleName.Text == "")
                {
                    MessageBox.Show("ENTER MIDDLE NAME.");
                    txtMiddleName.Focus();
                    return;
                }
                if (txtLastName.Text == "")
                {
                    MessageBox.Show("ENTER LAST NAME.");
                    txtLastName.Focus();
                    return;
                }
                // An empty Admission By value is stored as "-" instead of blocking the save.
                if (txtAdmissionBy.Text == "")
                {
                    txtAdmissionBy.Text = "-";
                }
                #endregion
            }


            #region Admission Validations
            // Rejects a total of 0, which cmbFeesType_SelectedIndexChanged_Event produces when no
            // fee heads load. A non-numeric total throws here instead.
            if (Convert.ToDecimal(txtTotalFees.Text) <= 0)
                {
                    MessageBox.Show("Select Course Code & Fees Type Properly");
                    cmbCourseName.Focus();
                    return;
                }
                else if (Convert.ToInt32(cmbFeesType.SelectedValue) == 0)
                {
                    MessageBox.Show("Fees Type Not Selected");
                    cmbFeesType.Focus();
                    return;
                }
                if (cmbCourseName.Text == "")
                {
                    MessageBox.Show("Select Course.");
                    cmbCourseName.Focus();
                    return;
                }
                if (cmbAcademicYear.Text == "")
                {
                    MessageBox.Show("Select Admission Yr.");
                    cmbAcademicYear.Focus();
                    return;
                }
                if (cmbFeesType.Text == "")
                {
                    MessageBox.Show("Select Fees Type.");
                    cmbFeesType.Focus();
                    return;
                }
                // Payment mode is required even when nothing is paid, because both its text and
                // its SelectedValue go into the transaction.
                if (cmbPaymentMode.Text == "")
                {
                    MessageBox.Show("Select Payment Mode.");
                    cmbPaymentMode.Focus();
                    return;
                }
            #endregion
            
            // These two shared Statics values are set before the Functions.GetNew calls below
            // allocate IDs. The section is looked up from tbl_Course by the selected course ID.
            Statics.GetNewIDSectionID = Functions.GetIDFromDB("tbl_Course", "SectionId", "courseid", cmbCourseName.SelectedValue.ToString());
                Statics.GetNewIDUserID = Statics.UserID;
                if (Statics.Flag_Admission_N_E == "New")
                {
                    // An unselected GOI status defaults to the first entry in the list.
                    if (cmbGOIStatus.SelectedIndex < 0) cmbGOIStatus.SelectedIndex = 0;
                    // New IDs are drawn now for the admission, the per-type transaction number
                    // (counted only among TranTypeID=1 rows) and the transaction, and written to
                    // labels that every later step reads. If the checks just below stop the save,
                    // the labels keep these drawn values.
                    lblAdmissionID.Text = Functions.GetNewIDWithWhere("tbl_Admission", "AdmissionID", "").ToString();
                    lblTranTypeNo.Text = Functions.GetNewID("tbl_transactionMaster", "TranTypeNo", " Where TranTypeID=1", "").ToString();
                    lblTransactionID.Text = Functions.GetNewIDWithWhere("tbl_transactionMaster", "transactionID", "").ToString();
                    if (checkBox1.Checked == true)
                    {
                    // A status of 1 for this student, course and academic year blocks the save.
                    if (Functions.GetAdmissionStatus(Convert.ToInt32(txtStudentID.Text), Convert.ToInt32(cmbCourseName.SelectedValue), cmbAcademicYear.Text) == 1)
                    {
                        MessageBox.Show("Student Already enrollerd in this course.");
                        return;
                    }
                    if (Convert.ToInt32(txtStudentID.Text) < 1) //this will happen when New is selected
                    {
                        MessageBox.Show("Select Student Properly");
                        return;
                    }

                }
                    if (checkBox1.Checked == false)
                    {
                        // A new student takes the next student ID, and the GRN is set to the same
                        // number; for example, student 1042 gets GRN 1042.
                        txtStudentID.Text = Functions.GetNewIDWithWhere("tbl_Student", "studentid", "").ToString();
                        lblGRN.Text = txtStudentID.Text;
                        txtGRN.Text = lblGRN.Text;
                         ClsStudent _objSave = new ClsStudent();
                         _objSave.StudentID = Convert.ToInt32(txtStudentID.Text);
                         _objSave.Firstname = txtFirstName.Text.Trim();
                         _objSave.Middlename = txtMiddleName.Text.Trim();
                         _objSave.Lastname = txtLastName.Text.Trim();
                         _objSave.Mothername = txtMotherName.Text.Trim();
                         _objSave.FatherFullName = txtFatherFullName.Text;
                         _objSave.Gender = cmbGender.Text;
                         _objSave.DOB = DateOfBirth.Value;
                         // Stores the birth date spelled out in words by DateUtility, alongside
                         // the date itself.
                         _objSave.DOBInWords = DateUtility.GetWord(DateOfBirth.Value);
                         _objSave.PlaceOfBirth = txtPlaceOfBirth.Text;
                         _objSave.Nationality = txtNationality.Text.Trim();
                         _objSave.Address = txtAddress.Text.Trim();
                         _objSave.Emailid = txtEmail.Text.Trim();
                         _objSave.Mobile = txtMobile.Text.Trim();
                    _objSave.Mobile2 = txtMobile2.Text.Trim();
                         _objSave.Categoryid = Convert.ToInt32(cmbCategory.SelectedValue);
                         _objSave.CasteId = Convert.ToInt32(cmbCaste.SelectedValue);
                         _objSave.Religion = cmbReligion.Text;
                         _objSave.Aadharcard = txtAadharCard.Text.Trim();
                         _objSave.Minority = cmbMinority.Text;
                         _objSave.Documents = txtDocuments.Text.Trim();
                         _objSave.User_ID = Statics.UserID;
                         _objSave.DateModified = Statics.GetServerDate;
                         _objSave.GRN = txtGRN.Text;
                         _objSave.StatusId = 1;
                         _objSave.PRNNumber = txtPRNNumber.Text;
                         _objSave.BankDetails = txtBankDetails.Text;
                         _objSave.AdmissionClass = Convert.ToInt32(cmbCourseName.SelectedValue);
                         _objSave.SaralID = txtSaralID.Text;
                         _objSave.POBTq = txtPlaceOfBirth.Text;
                         _objSave.POBDistrict = txtPlaceOfBirth.Text;
                         _objSave.MotherTongueID = Convert.ToInt32(cmbMotherTongue.SelectedValue);
                         _objSave.DigiLockerID = txtDigiLockerID.Text.Trim();
                         _objSave.ABCID = txtABCId.Text.Trim();
                         _objSave.PreviousCollege = txtPreviousCollege.Text.Trim();
                    _objSave.PreviousCollegeClass = txtPreviousCollegeClass.Text.Trim();
                    _objSave.PreviousCollegeId = 0;
                    _objSave.SubCasteID = Convert.ToInt32(cmbSubCaste.SelectedValue);
                        // The student is saved in the mode held by Statics.Flag_Student_N_E, not
                        // the admission flag, so that flag must be set for the new student too.
                        _objSave.Insert(_objSave, Statics.Flag_Student_N_E);
                    }
                }
                // Joins the Cells[3] values of ticked subjects, each followed by ":", so ticks on
                // MATH and PHY give "MATH:PHY:". A null cell adds an empty entry, and no ticks
                // give "".
                string subjectList = "";
                for (int i = 0; i < DGSubject.RowCount; i++)
                {
                    if (Convert.ToBoolean(DGSubject.Rows[i].Cells[1].Value) == true)
                    {
                        subjectList = subjectList + DGSubject.Rows[i].Cells[3].Value?.ToString() + ":";
                    }
                }

                // Saved in add or edit mode from Statics.Flag_Admission_N_E. The admission date
                // also fills DateModified, CreatedOn and LastModifiedOn.
                ClsAdmission _objSave1 = new ClsAdmission();
                _objSave1.AdmissionID = Convert.ToInt32(lblAdmissionID.Text);
                // Copied into Statics for the receipt form that may be opened after the save.
                Statics.AdmissionIDToPrint = _objSave1.AdmissionID;
                _objSave1.Studentid = Convert.ToInt32(txtStudentID.Text);
                _objSave1.Courseid = Convert.ToInt32(cmbCourseName.SelectedValue);
                _objSave1.AdmissionDate = AdmissionDate.Value;
                _objSave1.Admissionyear = cmbAcademicYear.Text;
                _objSave1.FeesTypeID = Convert.ToInt32(cmbFeesType.SelectedValue);
                _objSave1.TotalFees = Convert.ToDecimal(txtTotalFees.Text);
                _objSave1.StatusID = 1;
                _objSave1.FeesHeadMasterID = Convert.ToInt32(lblFeesHeadMasterID.Text);
                _objSave1.User_ID = Statics.UserID;
                _objSave1.DateModified = AdmissionDate.Value;
                _objSave1.PreviousCollege = txtPreviousCollege.Text;
                _objSave1.GRN = txtGRN.Text;
                _objSave1.BankDetails = txtBankDetails.Text;
                _objSave1.GOIStatus = cmbGOIStatus.Text;
                _objSave1.AdmissionBy = txtAdmissionBy.Text;
                _objSave1.SubjectList = subjectList;
                _objSave1.SystemName = Statics.SystemName;
                _objSave1.SystemMacAddress = Statics.SystemMacAddress;
                _objSave1.CreatedBy = Statics.UserID;
                _objSave1.CreatedOn = AdmissionDate.Value;
                _objSave1.Remarks = txtRemarks.Text.Trim();
                _objSave1.LastModifiedBy = Statics.UserID;
                _objSave1.LastModifiedOn = AdmissionDate.Value;
                _objSave1.Insert(_objSave1, Statics.Flag_Admission_N_E);
                // New admissions are tagged "O" when checkBox1 marks an existing student and "N"
                // when a new student was created. Edits leave the stored type as it is.
                if (Statics.Flag_Admission_N_E == "New")
                {
                    if (checkBox1.Checked == true)
                    {
                        UpdateAdmissionType(Convert.ToInt32(lblAdmissionID.Text),"O");
                    }
                    else if (checkBox1.Checked == false)
                    {
                        UpdateAdmissionType(Convert.ToInt32(lblAdmissionID.Text), "N");
                    }

                }

                // Builds the fee transaction: TotalDebit is the admission total and TotalCredit is
                // the amount paid now.
                ClsTransaction_Master _objSave2 = new ClsTransaction_Master();
                _objSave2.TransactionID = Convert.ToInt32(lblTransactionID.Text);
                // Also copied into Statics.Transaction_ID, which the detail rows below use as
                // their TransactionID.
                Statics.Transaction_ID = _objSave2.TransactionID;
                // cmbTranType must have a selection, or SelectedValue.ToString() throws.
                _objSave2.TranTypeID = Convert.ToInt32(cmbTranType.SelectedValue.ToString());
                _objSave2.TranTypeNo = Convert.ToInt32(lblTranTypeNo.Text);
                _objSave2.StudentID = Convert.ToInt32(txtStudentID.Text);
                _objSave2.Trandate = AdmissionDate.Value;
                _objSave2.TotalDebit = Convert.ToDecimal(txtTotalFees.Text);
                // txtFeesPaid must parse as a decimal. It also decides below whether any detail
                // rows are written.
                _objSave2.TotalCredit = Convert.ToDecimal(txtFeesPaid.Text);
                _objSave2.AdmissionID = Convert.ToInt32(lblAdmissionID.Text);
                _objSave2.PaymentMode = cmbPaymentMode.Text;
                _objSave2.PaymentModeID = Convert.ToInt32(cmbPaymentMode.SelectedValue);
                _objSave2.PaymentDetails = txtPaymentDetails.Text;
                _objSave2.TransactionStatus = 1;
                _objSave2.AcademicYear = cmbAcademicYear.Text;
                _objSave2.TranIni = cmbTranType.Text;
                _objSave2.ExClassId = 0;
                _objSave2.SubjectsQuantity = 0;
                _objSave2.User_ID = Statics.UserID;
                _objSave2.DateModified =Statics.GetServerDate;
                _objSave2.CourseId = Convert.ToInt32(cmbCourseName.SelectedValue);
                _objSave2.OldBalanceFees = "-";
                _objSave2.Remarks = "-";
                _objSave2.ExamMonth = "-";
                _objSave2.ExamMonthID = 0;
                _objSave2.SystemName = Statics.SystemName;
                _objSave2.SystemMacAddress = Statics.SystemMacAddress;
                _objSave2.CreatedBy = Statics.UserID;
                _objSave2.CreatedOn = Statics.GetServerDate;
                _objSave2.LastModifiedBy = Statics.UserID;
                _objSave2.LastModifiedOn = Statics.GetServerDate;
                // SectionID is set only when a course is selected; otherwise the object keeps its
                // default.
                if (cmbCourseName.SelectedIndex >= 0)
                {
                    _objSave2.SectionID = Functions.GetIDFromDB("tbl_Course", "SectionId", "courseid", cmbCourseName.SelectedValue.ToString());
                }

                // On edit a log row goes into the batch first, with its ID drawn up front and "-"
                // for old data, new data and remarks. The date uses yyyy-MM-ddTHH:mm:ss with
                // InvariantCulture, a form SQL Server reads the same way under any language
                // setting.
                if (Statics.Flag_Admission_N_E == "Edit")//updating log
                {
                    Strsql1 = Strsql1 + "INSERT INTO [tbl_TransactionLog] ([ID],[UserID],[DateModified],[transactionID]" +
                                                ",[OldData],[NewData],[Remarks])VALUES ("
                           + Functions.GetNewIDWithWhere("tbl_TransactionLog", "ID", "").ToString()
                           + ", " + Statics.UserID.ToString()
                           + ",'" + Statics.GetServerDate.ToString("yyyy-MM-ddTHH:mm:ss", CultureInfo.InvariantCulture)
                           + "', " + _objSave2.TransactionID.ToString() + ", '-', '-', '-'); ";
                }

                // InsertTransactionMaster returns SQL text here, built in the mode of
                // Statics.Flag_Transaction_N_E, so the master row joins the same batch.
                Strsql1 = Strsql1 + _objSave2.InsertTransactionMaster(_objSave2, Statics.Flag_Transaction_N_E);
                // On edit the old detail rows are deleted in the same batch before the new ones go
                // in, so a transaction never keeps both sets.
                if (Statics.Flag_Admission_N_E == "Edit")
                {
                    Strsql1 = Strsql1 + "Delete from tbl_TransactionDetail where TransactionID= " + Convert.ToInt32(lblTransactionID.Text).ToString() + ";";
                }


                // Builds one multi-row INSERT with a row for each fee head whose paid amount in
                // Cells[8] is above 0; the head master ID comes from Cells[0] and the head type
                // from Cells[1]. Amounts use InvariantCulture, so 1250.50 is never written as
                // 1250,50.
                if (Convert.ToDecimal(txtFeesPaid.Text) > 0)
                {
                    Strsql1 = Strsql1 + "Insert into tbl_TransactionDetail" +
                        "([TransactionID],[FeesHeadMasterID],[FeesHeadTypeID],[FeesHeadAmount],[User_ID],[DateModified]) values";
                    for (int J = 0; J < gridFeesHead.RowCount; J++)
                    {
                        if (Convert.ToDecimal(gridFeesHead.Rows[J].Cells[8].Value) > 0)
                        {
                            Strsql1 = Strsql1 +
                             "(" + Statics.Transaction_ID.ToString() + ", "
                             + Convert.ToInt32(gridFeesHead.Rows[J].Cells[0].Value).ToString() + ", "
                             + Convert.ToInt32(gridFeesHead.Rows[J].Cells[1].Value).ToString() + ", "
                             + Convert.ToDecimal(gridFeesHead.Rows[J].Cells[8].Value).ToString(CultureInfo.InvariantCulture) + ", "
                             + Statics.UserID.ToString() + ", CURRENT_TIMESTAMP),";

                        }
                    }
                    // Drops the comma after the last value tuple, so "(...),(...)," becomes
                    // "(...),(...);".
                    Strsql1 = Strsql1.Substring(0, Strsql1.Length - 1);
                    Strsql1 = Strsql1 + ";";
                }
                try
                {
                    using (SqlConnection sqlconn = new SqlConnection(ConfigurationManager.ConnectionStrings["DBX"].ConnectionString))
                    {
                        using (SqlCommand sqlcomm = new SqlCommand())
                        {

                        // With XACT_ABORT ON, a runtime error anywhere in the batch rolls back the
                        // whole transaction. This command connects through the "DBX" connection
                        // string from the config file, while the other queries here use ConStr.
                        sqlcomm.CommandText = "SET XACT_ABORT ON; BEGIN TRAN; " + Strsql1 + " COMMIT TRAN;"; // all or nothing
                        sqlcomm.CommandType = CommandType.Text;
                        sqlcomm.Connection = sqlconn;
                        sqlconn.Open();
                        sqlcomm.ExecuteNonQuery();
                    }
                    }

                }
                catch (SqlException exx)
                {
                    // A database error is shown and the method returns. The subject, print and
                    // message steps are then skipped, and the form keeps its values.
                    MessageBox.Show(exx.Message, "error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    return;
                }

                //delete row from Admission_Subject where admissionid=""
                DeleteRowsFromTableSubject("tbl_Admission_Subjects", "AdmissionID", Convert.ToInt32(lblAdmissionID.Text));
                //SAVING SUBJECTS
                ClsSubjectAdmission _objSubject = new ClsSubjectAdmission();
                // After the delete above, every ticked subject is inserted again, so an edit
                // replaces the old set. One ClsSubjectAdmission object is reused, with its fields
                // overwritten for each row.
                for (int i = 0; i < DGSubject.RowCount; i++)
                {
                    if (Convert.ToBoolean(DGSubject.Rows[i].Cells[1].Value) == true)
                    {
                        _objSubject.AdmissionID = Convert.ToInt32(lblAdmissionID.Text);
                        _objSubject.SubjectID = Convert.ToInt32(DGSubject.Rows[i].Cells[0].Value);
                        _objSubject.Selected = Convert.ToBoolean(DGSubject.Rows[i].Cells[1].Value);
                        _objSubject.Insert(_objSubject, "New");
                    }
                }
                // The same colon-separated list is also passed to Functions.UpdateSubject along
                // with the admission ID.
                Functions.UpdateSubject(Convert.ToInt32(lblAdmissionID.Text), subjectList);
                MessageBox.Show("Data Saved Successfully.", Statics.ProjectName, MessageBoxButtons.OK, MessageBoxIcon.Information);

                // The save has already happened, so answering No only skips printing. The receipt
                // form is shown modally and maximized.
                DialogResult dialogResult = MessageBox.Show("Do you want to print admission receipt?", "Print", MessageBoxButtons.YesNo);
                if (dialogResult == DialogResult.Yes)
                {
                    Print_Admission_Receipt _obj2 = new Print_Admission_Receipt();
                    _obj2.WindowState = FormWindowState.Maximized;
                    _obj2.ShowDialog();
                }
                //alertware whatsapp
                if(Statics.waSendToAll=="True")
                {
                    // Runs only when the shared setting is exactly the string "True". The number
                    // sent is the mobile text with "91" in front. A send error is only reported,
                    // because the admission is already saved.
                    try
                    {
                        ClsSmsHub _objWASAlertWare = new ClsSmsHub();
                        _objWASAlertWare.SendWA("91"+txtMobile.Text, "Dear Student " + txtFirstName.Text + " " + txtLastName.Text + " Thank you for paying Rs."+ txtFeesPaid.Text +" as Admission Fees For class "+ cmbCourseName.Text +" Sample Institute.");
                    }
                    catch (Exception waException)
                    {
                        MessageBox.Show("Error Sending WA: " + waException.Message);
                    }
                }
                // Resets the ID labels and text boxes, calls ControlEnds(true) and blanks all four
                // mode flags. Until a flag is set again, neither the "New" nor the "Edit" branch
                // above runs.
                ClearAllFields();
                ControlEnds(true);
                Statics.Flag_Admission_N_E = "";
                Statics.Flag_Transaction_N_E = "";
                Statics.Flag_Student_N_E = "";
                Statics.Flag_Subject_Admission_N_E = "";
                tabControl1.SelectedTab = tabPage1;
            
        }
        /// <summary>
        /// Sets tbl_Admission.AdmissionType for one admission through parameters. The parameter is
        /// one character long, fitting codes such as "O" and "N". Errors are shown but not
        /// rethrown, so the save carries on.
        /// </summary>
        private void UpdateAdmissionType(int admissionId, string admissionType)
        {
            try
            {
                using (SqlConnection con = new SqlConnection(ConStr))
                {
                    SqlCommand cmd = new SqlCommand();
                    cmd.Connection = con;
                    con.Open();
                    cmd.CommandText = "Update tbl_Admission set  AdmissionType=@admissionType where admissionID=@admissionID";
                    cmd.Parameters.Add("@admissionID", SqlDbType.Int).Value = admissionId;
                    cmd.Parameters.Add("@admissionType", SqlDbType.NVarChar, 1).Value = admissionType;
                    cmd.ExecuteNonQuery();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }

        }
        /// <summary>
        /// Puts "0" into the ID labels and amount boxes so that later Convert.ToInt32 and
        /// Convert.ToDecimal calls can parse them, and empties only the listed text boxes; combo
        /// boxes and grids are left as they are. It also zeroes three shared Statics IDs.
        /// </summary>
        private void ClearAllFields()
        {
            lblTransactionID.Text = "0";
            lblAdmissionID.Text = "0";
            lblFeesHeadMasterID.Text = "0";
            lblGRN.Text = "0";
            txtStudentID.Text = "0";
            txtTotalFees.Text = "0";
            txtFeesPaid.Text = "0";
            txtFirstName.Text = txtMiddleName.Text = txtLastName.Text = txtMotherName.Text = txtFatherFullName.Text
             = txtPlaceOfBirth.Text = txtEmail.Text = txtPreviousCollege.Text = txtPaymentDetails.Text = txtAddress.Text
               = txtDocuments.Text = txtBankDetails.Text = txtPRNNumber.Text = txtAadharCard.Text = txtMobile.Text=txtMobile2.Text = "";
            Statics.AdmissionID = 0;
            Statics.Transaction_ID = 0;
            Statics.TcId = 0;
        }
        /// <summary>
        /// Deletes every row whose FieldName equals FieldValue; for example,
        /// ("tbl_Admission_Subjects", "AdmissionID", 57) runs Delete From tbl_Admission_Subjects
        /// Where AdmissionID=57. Being static, it needs ConStr to be static as well. Only a
        /// SqlException is caught and shown, so the caller continues after a failed delete.
        /// </summary>
        private static void DeleteRowsFromTableSubject(string tableName, string FieldName, int FieldValue)
        {
            try
            {
                using (SqlConnection con = new SqlConnection(ConStr))
                {
                    using (SqlCommand cmd = new SqlCommand())
                    {

                    cmd.CommandText = "Delete From " + tableName +" Where "+ FieldName + "=" + FieldValue.ToString();
                    cmd.CommandType = CommandType.Text;
                    cmd.Connection = con;
                    con.Open();
                    cmd.ExecuteNonQuery();
                }
                }

            }
            catch (SqlException ex)
            {
                MessageBox.Show(ex.Message, "error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }
        /// <summary>
        /// Follows the same pattern, keyed on a TransactionID column, but connects through the
        /// "DBX" connection string instead of ConStr.
        /// </summary>
        private static void DeleteRowsFromTable(string tableName, int transactionId)
        {
            try
            {
                using (SqlConnection sqlconn = new SqlConnection(ConfigurationManager.ConnectionStrings["DBX"].ConnectionString))
                {
                    using (SqlCommand sqlcomm = new SqlCommand())
                    {

                    sqlcomm.CommandText = "Delete From " + tableName + " Where TransactionID= " + transactionId.ToString();
                    sqlcomm.CommandType = CommandType.Text;
                    sqlcomm.Connection = sqlconn;
                    sqlconn.Open();
                    sqlcomm.ExecuteNonQuery();
                }
                }

            }
            catch (SqlException ex)
            {
                MessageBox.Show(ex.Message, "error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// Writes each table's row count to the console, removes the rows from every table while
        /// keeping the tables and their columns, then writes the counts again, which are now 0.
        /// Name and text run together, as in "tbl_SubjectRows.Count = 12".
        /// </summary>
        private void ClearDataSet(DataSet dataSet)
        {
            foreach (DataTable table in dataSet.Tables)
            {
                Console.WriteLine(table.TableName + "Rows.Count = " + table.Rows.Count.ToString());
            }
            dataSet.Clear();
            foreach (DataTable table in dataSet.Tables)
            {
                Console.WriteLine(table.TableName + "Rows.Count = " + table.Rows.Count.ToString());
            } 
}
    }
}
