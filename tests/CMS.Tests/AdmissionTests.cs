/*
 * Drives Frm_Admission through its controls and checks what it writes to the student, admission,
 * transaction, detail, subject and log tables. SetUp resets the shared Statics session values on
 * every call, but inserts the course, fee, subject and lookup rows only once, guarded by setUp.
 * Enter fills a complete new student, and Admit ticks subjects and saves. AdmitForEdit then sets
 * the static flags and IDs that make the next Open load that admission for editing. Each test
 * reads its rows back by a distinct first name.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace CMS.Tests
{
    /// <summary>
    /// The admission form (Frm_Admission): fee heads of a course and fee type, a new admission
    /// saved and read back, a refused empty field, and an admission edited.
    /// </summary>
    public class AdmissionTests
    {
        // Course 701 with fee types 701 (heads 1500 + 700 + 300) and 702 (one head of 900), and
        // three subjects. Heads of another transaction type or year are not admission fees.
        private static bool setUp;

        /// <summary>
        /// Statics.AcademicYear takes the first year by ID and is passed as the fee heads' year.
        /// Session values are reset before the setUp check, so they are reset on every call even
        /// after the rows exist.
        /// </summary>
        private static void SetUp()
        {
            TestDb.Ready();
            Statics.UserID = 1;
            Statics.UserType = "A";
            // Empty flags open the form for a new admission. AdmitForEdit sets them to Edit.
            Statics.Flag_Admission_N_E = Statics.Flag_Student_N_E = Statics.Flag_Transaction_N_E = "";
            Statics.AcademicYear = Convert.ToString(TestDb.Scalar("SELECT TOP(1) [AcademicYear] FROM [tbl_AcademicYear] ORDER BY [ID]"));
            if (setUp)
                return;
            TestDb.Execute("INSERT INTO [tbl_Course] ([courseid],[coursename],[branchname],[User_ID],[DateModified]) VALUES (701,'ADM-COURSE','ARTS',1,GETDATE())");
            TestDb.Execute("INSERT INTO [tbl_Fees_Type] ([feestypeid],[feestype],[description]) VALUES (701,'ADM-OPEN','Open'),(702,'ADM-GOVT','Govt'),(703,'ADM-PAISE','Paise')");
            TestDb.Execute("INSERT INTO [tbl_FeesHeadType] ([FeesHeadTypeID],[FeesHeadName],[FType],[User_ID],[DateModified],[TranTypeID]) VALUES "
                + "(701,'Tuition','A',1,GETDATE(),1),(702,'Library','A',1,GETDATE(),1),(703,'Sports','A',1,GETDATE(),1)");
            // Heads 701 are fee type 701's three heads: 1500 + 700 + 300 = 2500. Head 702 is one
            // head of 900. Head 703 has transaction type 2 and head 704 another year, so neither
            // counts. Heads 705 are fee type 703: 1200 + 351.50 = 1551.50.
            TestDb.Execute("INSERT INTO [tbl_Fees_Head_Master] ([FeesHeadMasterID],[srno],[CourseID],[FeesTypeID],[FeesHeadTypeID],[FeesHeadAmount],[TranTypeID],[AcademicYear]) VALUES "
                + "(701,1,701,701,701,1500,1,@Y),(701,2,701,701,702,700,1,@Y),(701,3,701,701,703,300,1,@Y),(702,1,701,702,701,900,1,@Y),"
                + "(703,1,701,701,701,5000,2,@Y),(704,1,701,701,701,4000,1,'1999-2000'),(705,1,701,703,701,1200,1,@Y),(705,2,701,703,702,351.50,1,@Y)",
                new SqlParameter("@Y", Statics.AcademicYear));
            TestDb.Execute("INSERT INTO [tbl_Subject] ([ID],[CourseID],[SubjectCode],[SubjectName]) VALUES (701,701,'ENG','English'),(702,701,'MAR','Marathi'),(703,701,'HIS','History')");
            TestDb.Execute("INSERT INTO [tbl_Category] ([categoryid],[categorycode]) VALUES (701,'OPEN')");
            TestDb.Execute("INSERT INTO [tbl_Caste] ([Casteid],[CasteCode]) VALUES (701,'MARATHA')");
            TestDb.Execute("INSERT INTO [tbl_Religion] ([ID],[Religion]) VALUES (701,'Hindu')");
            setUp = true;
        }

        private static T Find<T>(Form form, string name) where T : Control
        {
            // Searches all child controls and takes the first match. A missing name gives an empty
            // array, and indexing it throws IndexOutOfRangeException.
            return (T)form.Controls.Find(name, true)[0];
        }

        private static Frm_Admission Open()
        {
            Frm_Admission form = new Frm_Admission();
            form.Show();
            // Lets queued window messages run after Show, before the test touches the controls.
            Application.DoEvents();
            return form;
        }

        private static void Choose(Form form, int courseId, int feesTypeId)
        {
            // The course and fee type are passed as strings, unlike the int category, caste and
            // religion keys set in Enter.
            Find<ComboBox>(form, "cmbCourseName").SelectedValue = courseId.ToString();
            Find<ComboBox>(form, "cmbFeesType").SelectedValue = feesTypeId.ToString();
        }

        // Add New, then a complete student in course 701 / fee type 701 with the amount paid.
        private static void Enter(Form form, string firstName, string paid)
        {
            Find<Button>(form, "cmdAddNew").PerformClick();
            Choose(form, 701, 701);
            Find<TextBox>(form, "txtFirstName").Text = firstName;
            Find<TextBox>(form, "txtMiddleName").Text = "Ramesh";
            Find<TextBox>(form, "txtLastName").Text = "Patil";
            Find<TextBox>(form, "txtMobile").Text = "9800000701";
            // Index 1 is saved as Female, as the new admission test checks.
            Find<ComboBox>(form, "cmbGender").SelectedIndex = 1;
            Find<ComboBox>(form, "cmbMinority").SelectedIndex = 0;
            Find<ComboBox>(form, "cmbCategory").SelectedValue = 701;
            Find<ComboBox>(form, "cmbCaste").SelectedValue = 701;
            Find<ComboBox>(form, "cmbReligion").SelectedValue = 701;
            Find<TextBox>(form, "txtFeesPaid").Text = paid;
        }

        private static void Save(Form form)
        {
            // Every box raised during the save is answered No.
            using (new MessageBoxes(DialogResult.No))
                Find<Button>(form, "cmdSave").PerformClick();
        }

        // Admits a student through the form, ticking English and History; returns the admission.
        private static DataRow Admit(string firstName, string paid)
        {
            using (Frm_Admission form = Open())
            {
                Enter(form, firstName, paid);
                // The subject tab is selected and its grid filled before ticking. Rows 0 and 2 are
                // the first and third subjects, and column 1 is the tick.
                Find<TabControl>(form, "tabControl1").SelectedIndex = 1;
                Find<Button>(form, "cmdGetSubjectDetails").PerformClick();
                DataGridView subjects = Find<DataGridView>(form, "DGSubject");
                subjects.Rows[0].Cells[1].Value = true;
                subjects.Rows[2].Cells[1].Value = true;
                Save(form);
            }
            // Reads the saved admission through the student's first name. Rows[0] throws if the
            // save wrote nothing.
            return TestDb.Table("SELECT [A].* FROM [tbl_Admission] AS [A] INNER JOIN [tbl_Student] AS [S] ON [S].[studentID]=[A].[studentid] WHERE [S].[firstname]=@F",
                new SqlParameter("@F", firstName)).Rows[0];
        }

        // Admits a student who paid 1000, then sets the flags that open the form on that admission for edit.
        private static DataRow AdmitForEdit(string firstName)
        {
            SetUp();
            DataRow admission = Admit(firstName, "1000");
            // These static values are read by the next Frm_Admission opened, which loads this
            // admission for editing.
            Statics.Flag_Admission_N_E = Statics.Flag_Student_N_E = Statics.Flag_Transaction_N_E = "Edit";
            Statics.AdmissionID_Edit = Convert.ToInt32(admission["admissionID"]);
            Statics.Student_ID_G = Convert.ToInt32(admission["studentid"]);
            return admission;
        }

        private static DataTable Transactions(object admissionId)
        {
            return TestDb.Table("SELECT * FROM [tbl_TransactionMaster] WHERE [AdmissionID]=@A", new SqlParameter("@A", admissionId));
        }

        private static decimal Details(object transactionId)
        {
            // The sum of one receipt's fee-head lines, which must equal the amount paid.
            return Convert.ToDecimal(TestDb.Scalar("SELECT SUM([FeesHeadAmount]) FROM [tbl_TransactionDetail] WHERE [TransactionID]=@T", new SqlParameter("@T", transactionId)));
        }

        [Fact]
        public void FeeHeadsAndTotalFollowCourseAndFeesType()
        {
            SetUp();
            using (Frm_Admission form = Open())
            {
                Choose(form, 701, 701);
                Assert.Equal(3, Find<DataGridView>(form, "gridFeesHead").RowCount);
                // 1500 + 700 + 300 = 2500. Heads of another transaction type or year are not
                // loaded.
                Assert.Equal(2500m, Convert.ToDecimal(Find<TextBox>(form, "txtTotalFees").Text));
                Assert.Equal(2500m, Convert.ToDecimal(Find<Label>(form, "lblTotalFees").Text));
                // Changing only the fee type reloads the heads, leaving fee type 702's single 900
                // head.
                Find<ComboBox>(form, "cmbFeesType").SelectedValue = "702";
                Assert.Equal(1, Find<DataGridView>(form, "gridFeesHead").RowCount);
                Assert.Equal(900m, Convert.ToDecimal(Find<TextBox>(form, "txtTotalFees").Text));
            }
        }

        [Fact]
        public void NewAdmissionSavesStudentAdmissionTransactionAndSubjects()
        {
            SetUp();
            // A paid amount with paise, so the split across heads carries 100.50 into the second
            // head.
            DataRow admission = Admit("Ashwini", "1600.50");
            Assert.Equal(701, Convert.ToInt32(admission["courseid"]));
            Assert.Equal(701, Convert.ToInt32(admission["FeesTypeID"]));
            Assert.Equal(2500m, Convert.ToDecimal(admission["TotalFees"]));
            Assert.Equal(Statics.AcademicYear, admission["admissionyear"]);
            DataRow student = TestDb.Table("SELECT * FROM [tbl_Student] WHERE [studentID]=@S", new SqlParameter("@S", admission["studentid"])).Rows[0];
            Assert.Equal("Patil", student["lastname"]);
            Assert.Equal("Female", student["gender"]);
            Assert.Equal(701, Convert.ToInt32(student["CasteID"]));
            DataTable transactions = Transactions(admission["admissionID"]);
            Assert.Equal(1, transactions.Rows.Count);
            Assert.Equal(1, Convert.ToInt32(transactions.Rows[0]["TranTypeID"]));
            Assert.Equal(2500m, Convert.ToDecimal(transactions.Rows[0]["TotalDebit"]));
            Assert.Equal(1600.50m, Convert.ToDecimal(transactions.Rows[0]["TotalCredit"]));
            // 1500 to tuition, the other 100.50 to the library.
            Assert.Equal(2, Convert.ToInt32(TestDb.Scalar("SELECT COUNT(*) FROM [tbl_TransactionDetail] WHERE [TransactionID]=@T", new SqlParameter("@T", transactions.Rows[0]["transactionID"]))));
            Assert.Equal(1600.50m, Details(transactions.Rows[0]["transactionID"]));
            DataTable subjects = TestDb.Table("SELECT [SubjectID] FROM [tbl_Admission_Subjects] WHERE [AdmissionID]=@A ORDER BY [SubjectID]", new SqlParameter("@A", admission["admissionID"]));
            Assert.Equal(new[] { 701, 703 }, new[] { Convert.ToInt32(subjects.Rows[0][0]), Convert.ToInt32(subjects.Rows[1][0]) });
            Assert.Equal(2, subjects.Rows.Count);
            // The ticked subjects' codes, each followed by a colon, in grid order.
            Assert.Equal("ENG:HIS:", admission["SubjectList"]);
        }

        [Fact]
        public void FeeHeadWithPaiseSavesAgainstCourseFeesInWholeRupees()
        {
            SetUp();
            using (Frm_Admission form = Open())
            {
                Enter(form, "Chhaya", "500");
                // The fee type is changed after Enter picked 701, so the heads and total follow
                // the last choice.
                Choose(form, 701, 703);
                // Worked: 1200 + 351.50 = 1551.50, shown as 1552 and saved as 1552 against the
                // admission.
                Assert.Equal("1552", Find<Label>(form, "lblTotalFees").Text);
                Save(form);
            }
            Assert.Equal(1552m, Convert.ToDecimal(TestDb.Scalar("SELECT [A].[TotalFees] FROM [tbl_Admission] AS [A] INNER JOIN [tbl_Student] AS [S] ON [S].[studentID]=[A].[studentid] WHERE [S].[firstname]='Chhaya'")));
        }

        [Fact]
        public void EmptyFirstNameIsRefused()
        {
            SetUp();
            int students = Convert.ToInt32(TestDb.Scalar("SELECT COUNT(*) FROM [tbl_Student]"));
            using (Frm_Admission form = Open())
            {
                Enter(form, "", "100");
                using (MessageBoxes boxes = new MessageBoxes(DialogResult.OK))
                {
                    Find<Button>(form, "cmdSave").PerformClick();
                    // Only this message appears, and lblAdmissionID stays 0, so nothing was saved.
                    Assert.Equal(new[] { "ENTER FIRST NAME." }, boxes.Texts);
                }
                Assert.Equal("0", Find<Label>(form, "lblAdmissionID").Text);
            }
            Assert.Equal(students, Convert.ToInt32(TestDb.Scalar("SELECT COUNT(*) FROM [tbl_Student]")));
        }

        [Fact]
        public void EditModeLoadsTheAdmissionAndSavesTheNewAmountPaid()
        {
            DataRow admission = AdmitForEdit("Bharati");
            object transactionId = Transactions(admission["admissionID"]).Rows[0]["transactionID"];
            using (Frm_Admission form = Open())
            {
                Assert.Equal("Bharati", Find<TextBox>(form, "txtFirstName").Text);
                Assert.Equal(1000m, Convert.ToDecimal(Find<TextBox>(form, "txtFeesPaid").Text));
                // Edit mode reloads the paid amount and History's tick in row 2.
                Assert.True((bool)Find<DataGridView>(form, "DGSubject").Rows[2].Cells[1].Value);
                Find<TextBox>(form, "txtFeesPaid").Text = "2000";
                Save(form);
            }
            DataTable transactions = Transactions(admission["admissionID"]);
            // The edit rewrites the existing receipt: still one row with the same ID, and the
            // header and the detail lines both hold 2000.
            Assert.Equal(1, transactions.Rows.Count);
            Assert.Equal(transactionId, transactions.Rows[0]["transactionID"]);
            Assert.Equal(2000m, Convert.ToDecimal(transactions.Rows[0]["TotalCredit"]));
            Assert.Equal(2000m, Details(transactionId));
            Assert.Equal(1, Convert.ToInt32(TestDb.Scalar("SELECT COUNT(*) FROM [tbl_Admission] WHERE [studentid]=@S", new SqlParameter("@S", admission["studentid"]))));
            Assert.Equal(2, Convert.ToInt32(TestDb.Scalar("SELECT COUNT(*) FROM [tbl_Admission_Subjects] WHERE [AdmissionID]=@A", new SqlParameter("@A", admission["admissionID"]))));
            // Saving clears the admission edit flag, so the next form opens for a new admission.
            Assert.Equal("", Statics.Flag_Admission_N_E);
        }

        [Fact]
        public void EditUnderADayFirstCommaDecimalCultureSavesTheHeadsAndLogsToday()
        {
            DataRow admission = AdmitForEdit("Deepali");
            object transactionId = Transactions(admission["admissionID"]).Rows[0]["transactionID"];
            CultureInfo culture = Thread.CurrentThread.CurrentCulture;
            // de-DE reads '1500,50' as 1500.50 and puts the day first in dates. The heads must
            // still total 1500.50, and the log date must be today.
            Thread.CurrentThread.CurrentCulture = new CultureInfo("de-DE");
            try
            {
                using (Frm_Admission form = Open())
                {
                    Find<TextBox>(form, "txtFeesPaid").Text = "1500,50";
                    Save(form);
                }
            }
            finally
            {
                // Restored in finally, so later tests run under the original culture even if the
                // save throws.
                Thread.CurrentThread.CurrentCulture = culture;
            }
            Assert.Equal(1500.50m, Details(transactionId));
            // Only the date part is compared, so the time of the log entry does not matter.
            Assert.Equal(DateTime.Today, Convert.ToDateTime(TestDb.Scalar("SELECT [DateModified] FROM [tbl_TransactionLog] WHERE [transactionID]=@T",
                new SqlParameter("@T", transactionId))).Date);
        }
    }
}
