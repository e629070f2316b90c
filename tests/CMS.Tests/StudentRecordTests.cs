/*
 * Exercises the student-record screens end to end. SetUp prepares an admin session and the two
 * academic years, Course and Admit seed rows through TestDb.Add, and Show opens a screen on one
 * class and lists it. Each test then types into grid cells or selects rows, saves through Save,
 * and reads the stored columns back with Adm. Every seeded student has last name R18 and middle
 * name M, so grid names read as R18, first name, M. Each test uses its own course name, which
 * keeps its class apart from rows left by other tests. Admissions with StatusID 2 are seeded
 * beside active ones to show that the screens leave them out.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Linq;
using System.Windows.Forms;
using Xunit;
using static CMS.Tests.Screens;

namespace CMS.Tests
{
    /// <summary>
    /// Student records (issue 18): admission edit, the register, roll numbers, GRNs, divisions,
    /// scholarships, data entry, admission to the next year and the attendance sheet.
    /// </summary>
    public class StudentRecordTests
    {
        /// <summary>
        /// Year is the year of every seeded class; NextYear is the target for data entry and
        /// promotion, and the year of the register's unlisted row.
        /// </summary>
        private const string Year = "2066-2067", NextYear = "2067-2068";

        /// <summary>
        /// The screens read UserID and UserType from Statics, so an admin session is set before any
        /// form opens.
        /// </summary>
        private static void SetUp()
        {
            TestDb.Ready();
            Statics.UserID = 1;
            Statics.UserType = "A";
            // Each year is added only when missing, so repeated runs never duplicate it, and with
            // defaultYear 0 so the default year stays unchanged.
            foreach (string year in new[] { Year, NextYear })
                if (Convert.ToInt32(TestDb.Scalar("SELECT COUNT(*) FROM [tbl_AcademicYear] WHERE [AcademicYear]=@Y", new SqlParameter("@Y", year))) == 0)
                    TestDb.Add("tbl_AcademicYear", "ID", "AcademicYear", year, "defaultYear", 0, "DateModified", DateTime.Now);
        }

        private static int Course(string name)
        {
            // Returns the new courseid, which the tests put into the course combo boxes.
            return TestDb.Add("tbl_Course", "courseid", "coursename", name, "branchname", "-", "User_ID", 1, "DateModified", DateTime.Now);
        }

        // A student (last name R18) admitted to the course in the year; returns the admission.
        private static int Admit(string firstName, int course, string year = Year, int feesType = 1, int status = 1)
        {
            // The student starts with GRN 0, and the admission starts with TotalFees 0 and
            // FeesHeadMasterID 0, so any fee or GRN found later was written by a screen.
            int student = TestDb.Add("tbl_Student", "studentID", "firstname", firstName, "middlename", "M", "lastname", "R18", "gender", "Male",
                "DOB", new DateTime(2025, 1, 1), "categoryid", 0, "CasteID", 0, "MotherTongueID", 1, "GRN", 0);
            return TestDb.Add("tbl_Admission", "admissionID", "studentid", student, "courseid", course, "admissionDate", new DateTime(2041, 6, 15),
                "admissionyear", year, "FeesTypeID", feesType, "TotalFees", 0m, "StatusID", status, "FeesHeadMasterID", 0);
        }

        private static object Adm(int admissionId, string column)
        {
            // Returns DBNull.Value for a null column, which several tests compare against.
            return TestDb.Scalar("SELECT [" + column + "] FROM [tbl_Admission] WHERE [admissionID]=@A", new SqlParameter("@A", admissionId));
        }

        // Opens the screen on the class of the year and lists it.
        private static T Show<T>(T form, int course, string year = Year, string button = "cmdShow") where T : Form
        {
            form.Show();
            // Pumps messages after Show, so the Load handler has filled the year and course lists
            // before their SelectedValue is set.
            Application.DoEvents();
            Find<ComboBox>(form, "cmbAcademicYear").SelectedValue = year;
            Find<ComboBox>(form, "cmbCourseID").SelectedValue = course;
            Click(form, button);
            return form;
        }

        private static List<string> Save(Form form)
        {
            // Returns the texts of every box shown during one cmdSave click, each answered with
            // OK.
            using (MessageBoxes boxes = new MessageBoxes(DialogResult.OK))
            {
                Click(form, "cmdSave");
                return boxes.Texts;
            }
        }

        private static DataGridViewRow Row(Form form, string firstName)
        {
            // Matches on part of the Name cell; First throws if no row contains the first name.
            return Find<DataGridView>(form, "dataGridView1").Rows.Cast<DataGridViewRow>().First(r => ((string)r.Cells["Name"].Value).Contains(firstName));
        }

        [Fact]
        public void AdmissionEdit_OpensTheChosenAdmissionInTheAdmissionFormAndKeepsTheChange()
        {
            SetUp();
            int course = Course("B.A. R18E");
            int feesType = TestDb.Add("tbl_Fees_Type", "feestypeid", "feestype", "R18E", "description", "-");
            // A fee head of 3000 for this course, fees type and year.
            TestDb.Add("tbl_Fees_Head_Master", "FeesHeadMasterID", "srno", 1, "CourseID", course, "FeesTypeID", feesType, "FeesHeadTypeID", 101,
                "FeesHeadAmount", 3000m, "TranTypeID", 1, "AcademicYear", Year);
            int admission = Admit("Edwina", course, Year, feesType);
            Admit("Other", course, Year, feesType);
            int student = Convert.ToInt32(Adm(admission, "studentid"));
            // A receipt for the admission with 3000 debit and 1000 credit; the edit below must
            // change its TotalCredit to 1500.
            int transaction = TestDb.Add("tbl_TransactionMaster", "transactionID", "TranTypeID", 1, "TranIni", "ADM", "TranTypeNo", 9018, "studentID", student,
                "AdmissionID", admission, "CourseId", course, "trandate", new DateTime(2041, 6, 15), "TotalDebit", 3000m, "TotalCredit", 1000m,
                "PaymentMode", "Cash", "PaymentDetails", "", "TransactionStatus", 1, "AcademicYear", Year, "User_ID", 1);
            using (Form form = new Frm_Admission_Edit())
            {
                form.Show();
                // A search that matches no one, so cmdEdit has no admission to open and shows the
                // selection message.
                Find<TextBox>(form, "txtSearch").Text = "nobody";
                Show(form, course, Year, "cmdSearch");
                using (MessageBoxes boxes = new MessageBoxes(DialogResult.OK))
                {
                    Click(form, "cmdEdit");
                    Assert.Equal(new[] { "Please select an admission." }, boxes.Texts);
                }
                // A lowercase fragment matches Edwina but not Other, so the search matches part of
                // the name regardless of case.
                Find<TextBox>(form, "txtSearch").Text = "edwi";
                Click(form, "cmdSearch");
                Assert.Equal(new object[] { admission }, Column(form, "dataGridView1", "Adm No"));
                string loaded = null;
                // The timer keeps ticking while cmdEdit runs. Once a visible Frm_Admission exists,
                // it stops itself, records the first name shown, edits remarks and fees paid,
                // saves, and closes the form.
                Timer timer = new Timer { Interval = 50 };
                timer.Tick += (s, e) =>
                {
                    Frm_Admission admissionForm = Application.OpenForms.OfType<Frm_Admission>().FirstOrDefault(f => f.Visible);
                    if (admissionForm == null)
                        return;
                    timer.Stop();
                    loaded = Find<TextBox>(admissionForm, "txtFirstName").Text;
                    Find<TextBox>(admissionForm, "txtRemarks").Text = "Edited R18";
                    Find<TextBox>(admissionForm, "txtFeesPaid").Text = "1500";
                    Click(admissionForm, "cmdSave");
                    Click(admissionForm, "cmdClose");
                };
                // Boxes in this block are answered No, and the save message must be among them.
                using (MessageBoxes boxes = new MessageBoxes(DialogResult.No))
                {
                    timer.Start();
                    Click(form, "cmdEdit");
                    Assert.Contains("Data Saved Successfully.", boxes.Texts);
                }
                Assert.Equal("Edwina", loaded);
            }
            Assert.Equal("Edited R18", Adm(admission, "Remarks"));
            Assert.Equal(1500m, Convert.ToDecimal(TestDb.Scalar("SELECT [TotalCredit] FROM [tbl_TransactionMaster] WHERE [transactionID]=@T", new SqlParameter("@T", transaction))));
            // The admission form's edit flag is empty again after the form closes.
            Assert.Equal("", Statics.Flag_Admission_N_E);
        }

        [Fact]
        public void AssignRollNumber_NumbersTheClassInNameOrderAndKeepsATypedNumber()
        {
            SetUp();
            int course = Course("B.A. R18R");
            // Seeded out of name order, so the name-sorted grid differs from the insertion order.
            int[] admissions = new[] { "Zora", "Anil", "Mira" }.Select(n => Admit(n, course)).ToArray();
            int cancelled = Admit("Gone", course, Year, 1, 2);
            using (Form form = Show(new Frm_Assign_RollNumber(), course))
            {
                // The grid is sorted by name, and the cancelled admission is not listed.
                Assert.Equal(new object[] { "R18 Anil M", "R18 Mira M", "R18 Zora M" }, Column(form, "dataGridView1", "Name"));
                // Numbering from 11 gives Anil 11, Mira 12 and Zora 13; Zora's cell is then typed
                // as 40, and the save must keep that value.
                Find<TextBox>(form, "txtStart").Text = "11";
                Click(form, "cmdNumber");
                Row(form, "Zora").Cells["RollNumber"].Value = 40;
                Assert.Equal(new[] { "Saved" }, Save(form));
            }
            // admissions is in seeding order, Zora, Anil, Mira, hence 40, 11, 12; the cancelled
            // admission keeps a null RollNumber.
            Assert.Equal(new object[] { 40, 11, 12 }, admissions.Select(a => Adm(a, "RollNumber")));
            Assert.Equal(DBNull.Value, Adm(cancelled, "RollNumber"));
        }

        [Fact]
        public void AssignGRN_SavesTheNumbersOnAdmissionAndStudent_AndRefusesAnEmptyList()
        {
            SetUp();
            int course = Course("B.A. R18G");
            int[] admissions = new[] { "Bina", "Amar" }.Select(n => Admit(n, course)).ToArray();
            using (Form form = new Frm_Assign_GRN())
            {
                form.Show();
                // Saving before any class is listed gives the empty-list message.
                Assert.Equal(new[] { "Please show the students of a class." }, Save(form));
                Show(form, course);
                // Listed by name, Amar gets 5001 and Bina 5002. admissions[0] is Bina, hence 5002
                // then 5001, and her tbl_Student row must hold the same 5002.
                Find<TextBox>(form, "txtStart").Text = "5001";
                Click(form, "cmdNumber");
                Save(form);
            }
            Assert.Equal(new object[] { 5002, 5001 }, admissions.Select(a => Adm(a, "GRN")));
            Assert.Equal(5002, TestDb.Scalar("SELECT [s].[GRN] FROM [tbl_Student] [s] INNER JOIN [tbl_Admission] [a] ON [a].[studentid]=[s].[studentID] WHERE [a].[admissionID]=@A",
                new SqlParameter("@A", admissions[0])));
        }

        [Fact]
        public void AssignDivision_GivesTheSelectedStudentsTheDivision_AndRefusesNoSelection()
        {
            SetUp();
            int course = Course("B.A. R18D");
            int division = TestDb.Add("tbl_Division", "ID", "DivisionName", "R18-B");
            int[] admissions = new[] { "Chitra", "Dev", "Esha" }.Select(n => Admit(n, course)).ToArray();
            using (Form form = Show(new Division.Frm_Assign_Division(), course))
            {
                Find<ComboBox>(form, "cmbDivision").SelectedValue = division;
                DataGridView grid = Find<DataGridView>(form, "dataGridView1");
                // Clears the grid's default selection, so the first save has no student selected.
                grid.ClearSelection();
                Assert.Equal(new[] { "Please select the students." }, Save(form));
                Row(form, "Chitra").Selected = true;
                Row(form, "Esha").Selected = true;
                Assert.Equal(new[] { "Saved" }, Save(form));
                // Dev was not selected and keeps a null division both in the refreshed grid and in
                // DivisionID.
                Assert.Equal(new object[] { "R18-B", DBNull.Value, "R18-B" }, Column(form, "dataGridView1", "Division"));
            }
            Assert.Equal(new object[] { division, DBNull.Value, division }, admissions.Select(a => Adm(a, "DivisionID")));
        }

        [Fact]
        public void ScholarshipEntries_SavesAppliedSanctionedAndRemarksPerAdmission()
        {
            SetUp();
            int course = Course("B.A. R18S");
            int[] admissions = new[] { "Farah", "Gopal" }.Select(n => Admit(n, course)).ToArray();
            using (Form form = Show(new ScholarshipEntries.Frm_Scholarship_Entries(), course))
            {
                DataGridViewRow row = Row(form, "Farah");
                // Farah gets all three fields, while Gopal gets only the applied box, so his
                // sanctioned column stays null rather than false.
                row.Cells["Scholarship"].Value = true;
                row.Cells["ScholarshipSanctioned"].Value = true;
                row.Cells["ScholarshipRemarks"].Value = "EBC R18";
                Row(form, "Gopal").Cells["Scholarship"].Value = true;
                Save(form);
            }
            Assert.Equal(new object[] { true, true, "EBC R18" }, new[] { "Scholarship", "ScholarshipSanctioned", "ScholarshipRemarks" }.Select(c => Adm(admissions[0], c)));
            Assert.Equal(new object[] { true, DBNull.Value }, new[] { "Scholarship", "ScholarshipSanctioned" }.Select(c => Adm(admissions[1], c)));
        }

        [Fact]
        public void DataEntryStudent_SavesTheStudentAndAdmissionWithoutAReceipt_AndRefusesAnEmptyName()
        {
            SetUp();
            int course = Course("B.A. R18N");
            // Receipt count before the save, to show that a data-entry admission creates no
            // tbl_TransactionMaster row.
            int receipts = Convert.ToInt32(TestDb.Scalar("SELECT COUNT(*) FROM [tbl_TransactionMaster]"));
            using (Form form = new DATA_ENTRY.Frm_DataEntry_Student())
            {
                form.Show();
                Application.DoEvents();
                Find<TextBox>(form, "txtLastName").Text = "Back R18";
                // Index 1 of the gender list is stored as Female, as asserted below.
                Find<ComboBox>(form, "cmbGender").SelectedIndex = 1;
                Find<ComboBox>(form, "cmbAcademicYear").SelectedValue = NextYear;
                Find<ComboBox>(form, "cmbCourseName").SelectedValue = course;
                Find<DateTimePicker>(form, "AdmissionDate").Value = new DateTime(2042, 7, 1);
                // With the first name still empty, the save is refused with this message and
                // nothing is written.
                Assert.Equal(new[] { "ENTER FIRST NAME." }, Save(form));
                Find<TextBox>(form, "txtFirstName").Text = "Hema";
                Assert.Equal(new[] { "Data Saved Successfully." }, Save(form));
            }
            var student = TestDb.Table("SELECT * FROM [tbl_Student] WHERE [lastname]='Back R18'").Rows.Cast<System.Data.DataRow>().Single();
            // The new student's GRN is set equal to its own studentID.
            Assert.Equal(new object[] { "Hema", "Female", student["studentID"] }, new[] { student["firstname"], student["gender"], student["GRN"] });
            var admission = TestDb.Table("SELECT * FROM [tbl_Admission] WHERE [studentid]=@S", new SqlParameter("@S", student["studentID"])).Rows.Cast<System.Data.DataRow>().Single();
            // The admission is stored in NextYear for the course, with StatusID 1 and the chosen
            // admission date.
            Assert.Equal(new object[] { course, NextYear, 1, new DateTime(2042, 7, 1) }, new[] { admission["courseid"], admission["admissionyear"], admission["StatusID"], admission["admissionDate"] });
            Assert.Equal(receipts, Convert.ToInt32(TestDb.Scalar("SELECT COUNT(*) FROM [tbl_TransactionMaster]")));
        }

        [Fact]
        public void AdmissionToNextYear_AdmitsTheSelectedStudentsToTheNextCourseOnce_AndNeedsANextCourse()
        {
            SetUp();
            int first = Course("F.Y. R18Y"), second = Course("S.Y. R18Y");
            // A fee head of 4200 for the second course in NextYear, with fees type 1, which Admit
            // also uses; it becomes the promoted admission's TotalFees.
            TestDb.Add("tbl_Fees_Head_Master", "FeesHeadMasterID", "srno", 1, "CourseID", second, "FeesTypeID", 1, "FeesHeadTypeID", 101,
                "FeesHeadAmount", 4200m, "TranTypeID", 1, "AcademicYear", NextYear);
            int[] admissions = new[] { "Ira", "Jay", "Kim" }.Select(n => Admit(n, first)).ToArray();
            using (Form form = Show(new DATA_ENTRY.Frm_AdmissionToNextYear(), first))
            {
                Find<ComboBox>(form, "cmbNextYear").SelectedValue = NextYear;
                // With no tbl_Course_Next row linking the courses yet, saving is refused.
                Assert.Equal(new[] { "No next course is set for this course." }, Save(form));
                TestDb.Add("tbl_Course_Next", "CNID", "CurrentCourseID", first, "NextCourseID", second);
                // Ira and Kim are promoted. Ira is then selected and saved again, and the query
                // below must still find exactly one second-course admission per student.
                Find<DataGridView>(form, "dataGridView1").ClearSelection();
                Row(form, "Ira").Selected = true;
                Row(form, "Kim").Selected = true;
                Assert.Equal(new[] { "Saved" }, Save(form));
                Row(form, "Ira").Selected = true;
                Save(form);
            }
            // Links each second-course admission back to the student's first-course one, ordered
            // by admission id.
            var promoted = TestDb.Table("SELECT [a].* FROM [tbl_Admission] [a] INNER JOIN [tbl_Admission] [o] ON [o].[studentid]=[a].[studentid] "
                + "WHERE [o].[courseid]=@F AND [a].[courseid]=@S ORDER BY [a].[admissionID]", new SqlParameter("@F", first), new SqlParameter("@S", second));
            Assert.Equal(new object[] { Adm(admissions[0], "studentid"), Adm(admissions[2], "studentid") }, promoted.Rows.Cast<System.Data.DataRow>().Select(r => r["studentid"]));
            Assert.Equal(new object[] { NextYear, 4200m, 1 }, new[] { promoted.Rows[0]["admissionyear"], promoted.Rows[0]["TotalFees"], promoted.Rows[0]["StatusID"] });
        }

        [Fact]
        public void AdmissionRegister_ListsTheClassOfTheYearWithItsNumbers_SearchedByName()
        {
            SetUp();
            int course = Course("B.A. R18M");
            int division = TestDb.Add("tbl_Division", "ID", "DivisionName", "R18-A");
            int[] admissions = new[] { "Lata", "Manoj" }.Select(n => Admit(n, course)).ToArray();
            // An admission in NextYear, which must not appear in the Year list.
            Admit("Prior", course, NextYear);
            // Gives Lata roll 7, GRN 907, the division, and a scholarship that was applied for but
            // not sanctioned.
            TestDb.Execute("UPDATE [tbl_Admission] SET [RollNumber]=7,[GRN]=907,[DivisionID]=@D,[Scholarship]=1,[ScholarshipSanctioned]=0 WHERE [admissionID]=@A",
                new SqlParameter("@D", division), new SqlParameter("@A", admissions[0]));
            using (Form form = Show(new Frm_Admission_Master(), course))
            {
                Assert.Equal(new object[] { "R18 Lata M", "R18 Manoj M" }, Column(form, "AdmissionRegister", "Name"));
                // The first row shows Lata's numbers, and StatusID 1 is shown as Admitted.
                Assert.Equal(new object[] { 907, 7, "R18-A", true, false, "Admitted" }, new[] { "GRN", "Roll No", "Division", "Scholarship", "Sanctioned", "Status" }
                    .Select(c => Column(form, "AdmissionRegister", c)[0]));
                Find<TextBox>(form, "txtName").Text = "mano";
                Click(form, "cmdShow");
                // Searching for a lowercase part of the name leaves only Manoj.
                Assert.Equal(new object[] { admissions[1] }, Column(form, "AdmissionRegister", "Adm No"));
            }
        }

        [Fact]
        public void AttendanceSheet_ListsTheAdmittedStudentsByDivisionAndRollNumber()
        {
            SetUp();
            int course = Course("B.A. R18T");
            int a = TestDb.Add("tbl_Division", "ID", "DivisionName", "R18-1"), b = TestDb.Add("tbl_Division", "ID", "DivisionName", "R18-2");
            // Neel goes to division b with roll 1, Om to a with roll 2, and Puja to a with roll 1.
            // Admit runs inside the loop, so each update targets the admission it has just
            // created.
            foreach (object[] s in new[] { new object[] { "Neel", b, 1 }, new object[] { "Om", a, 2 }, new object[] { "Puja", a, 1 } })
                TestDb.Execute("UPDATE [tbl_Admission] SET [DivisionID]=@D,[RollNumber]=@R WHERE [admissionID]=@A",
                    new SqlParameter("@D", s[1]), new SqlParameter("@R", s[2]), new SqlParameter("@A", Admit((string)s[0], course)));
            Admit("Left", course, Year, 1, 2);
            using (Form form = Show(new Attendance_Sheet.Frm_Attendance_Sheet(), course))
            {
                // Sorted by division, then by roll number: Puja (R18-1, 1), Om (R18-1, 2), Neel
                // (R18-2, 1). Left, with StatusID 2, is omitted.
                Assert.Equal(new object[] { "R18 Puja M", "R18 Om M", "R18 Neel M" }, Column(form, "AttendanceSheet", "Name"));
                Assert.Equal(new object[] { 1, 2, 1 }, Column(form, "AttendanceSheet", "Roll No"));
                Assert.Equal(new object[] { "R18-1", "R18-1", "R18-2" }, Column(form, "AttendanceSheet", "Division"));
            }
        }
    }
}
