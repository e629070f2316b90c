/*
 * Certificate screens are driven as real WinForms forms against the test database. Each test seeds
 * a course, admissions and sometimes issued TCs through the private helpers, then opens a screen
 * with Show. It picks a student from the grid, saves while message boxes are captured, and checks
 * both the grid columns the screen shows and the rows it wrote. Show must come before Pick or
 * Save, because Pick reads the grid that cmdShow fills. SetUp must come before Admit, and
 * Statics.UserID is set before any form opens. The manual TC tests seed their own masters through
 * ManualMasters instead of SetUp.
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
    /// Certificates (issue 19): TC, reprint and list, migration, both bonafides and their reprint, the attendance
    /// bonafide, ICards, the general register and the manual TC screens.
    /// </summary>
    public class CertificateTests
    {
        /// <summary>
        /// Shared by every course, admission and year selection here; SetUp inserts the year row
        /// only when it is missing, so tests sharing one database reuse a single row.
        /// </summary>
        private const string Year = "2061-2062";

        /// <summary>
        /// Each test passes its own course name (for example "B.A. C19T"), so the course-filtered
        /// lists hold only that test's students; returns the new course ID.
        /// </summary>
        private static int SetUp(string course)
        {
            TestDb.Ready();
            Statics.UserID = 1;
            // The count check keeps repeated SetUp calls from adding the year twice.
            if (Convert.ToInt32(TestDb.Scalar("SELECT COUNT(*) FROM [tbl_AcademicYear] WHERE [AcademicYear]=@Y", new SqlParameter("@Y", Year))) == 0)
                TestDb.Add("tbl_AcademicYear", "ID", "AcademicYear", Year, "defaultYear", 0, "DateModified", DateTime.Now);
            return TestDb.Add("tbl_Course", "courseid", "coursename", course, "branchname", "-", "User_ID", 1, "DateModified", DateTime.Now);
        }

        // A student (last name C19) admitted to the course in the year; returns the admission.
        private static int Admit(string firstName, int course)
        {
            // The middle name M and last name C19 are why the screens show names such as "C19 Tara
            // M" (last, first, middle), which the assertions compare against.
            int student = TestDb.Add("tbl_Student", "studentID", "firstname", firstName, "middlename", "M", "lastname", "C19", "gender", "Male",
                "DOB", new DateTime(2030, 1, 1), "categoryid", 0, "CasteID", 0, "MotherTongueID", 1, "GRN", 0);
            // The admission date given here is the value the class-wise TC test later expects in
            // the TC's AdmissionDate.
            return TestDb.Add("tbl_Admission", "admissionID", "studentid", student, "courseid", course, "admissionDate", new DateTime(2043, 6, 15),
                "admissionyear", Year, "FeesTypeID", 1, "TotalFees", 0m, "StatusID", 1, "FeesHeadMasterID", 0, "GRN", 0);
        }

        // A TC issued to the admission, printed once; returns its number.
        private static int IssueTC(int admission)
        {
            // The student ID is read back from the admission so that both TC tables point at the
            // same student.
            object student = Adm(admission, "studentid");
            // PrintStatus starts at 1 here, so a single reprint is expected to raise it to 2.
            TestDb.Execute("INSERT INTO [tbl_TCDetails] ([AdmissionID],[studentid],[TCStatus],[PrintStatus]) VALUES (@A,@S,'Issued',1)",
                new SqlParameter("@A", admission), new SqlParameter("@S", student));
            // The tbl_TCStatus ID returned here is what the screens show as the TC number.
            return TestDb.Add("tbl_TCStatus", "ID", "AdmissionID", admission, "studentid", student, "TCStatus", "Issued", "TCDate", new DateTime(2044, 4, 30));
        }

        private static object Adm(int admission, string column)
        {
            // Returns the raw column value as object, so callers either convert it or compare it
            // with a boxed value of the same type.
            return TestDb.Scalar("SELECT [" + column + "] FROM [tbl_Admission] WHERE [admissionID]=@A", new SqlParameter("@A", admission));
        }

        private static object TC(int id, string column)
        {
            // Same lookup as Adm, but on the TC row found by its ID.
            return TestDb.Scalar("SELECT [" + column + "] FROM [tbl_TCStatus] WHERE [ID]=@ID", new SqlParameter("@ID", id));
        }

        // Opens the screen, chooses the year and course where it has them and shows.
        private static T Show<T>(T form, int course = 0) where T : Form
        {
            // The form is shown and events are pumped first so that its load handlers fill the
            // combo boxes before values are chosen.
            form.Show();
            Application.DoEvents();
            // The search covers nested controls, and a form may have either box, both or neither.
            // Course is boxed as object so that SelectedValue matches the int key; the default 0
            // serves screens that list every course.
            foreach (ComboBox box in form.Controls.Find("cmbAcademicYear", true).Concat(form.Controls.Find("cmbCourseID", true)).Cast<ComboBox>())
                box.SelectedValue = box.Name == "cmbCourseID" ? (object)course : Year;
            // cmdShow fills the grid that Pick and Column read afterwards.
            Click(form, "cmdShow");
            return form;
        }

        // Selects and clicks the listed student, or selects none.
        private static void Pick(Form form, string firstName)
        {
            // Every student-list screen here shares this grid name.
            DataGridView grid = Find<DataGridView>(form, "dataGridView1");
            // Clearing first means a null name leaves nothing selected, which is how the screens'
            // "Please select the students." refusal is reached.
            grid.ClearSelection();
            if (firstName == null)
                return;
            // Contains lets the first name match the full "C19 Tara M". First throws if no listed
            // row matches, which fails the test at the pick rather than at a later assertion.
            DataGridViewRow row = grid.Rows.Cast<DataGridViewRow>().First(r => ((string)r.Cells["Name"].Value).Contains(firstName));
            row.Selected = true;
            // The click carries the row's admissionID, the key the screens use to load the
            // student.
            ClickRow(form, "dataGridView1", "admissionID", row.Cells["admissionID"].Value);
        }

        // Picks the student and saves; returns the messages.
        private static List<string> Save(Form form, string firstName)
        {
            Pick(form, firstName);
            return SaveMaster(form);
        }

        // Types the text boxes and saves; returns the messages.
        private static List<string> SaveMaster(Form form, params string[] boxesAndTexts)
        {
            // The arguments come as pairs of control name and text; an odd count would throw on
            // the missing text.
            for (int i = 0; i < boxesAndTexts.Length; i += 2)
                Find<TextBox>(form, boxesAndTexts[i]).Text = boxesAndTexts[i + 1];
            // Every box the save raises is answered OK, and its text is collected; the list is
            // returned even when no box appeared.
            using (MessageBoxes boxes = new MessageBoxes(DialogResult.OK))
            {
                Click(form, "cmdSave");
                return boxes.Texts;
            }
        }

        [Fact]
        public void TCClassWise_RefusesNoStudentIssuesTheNextTCPrintsItAndOpensItAgainForEdit()
        {
            int course = SetUp("B.A. C19T");
            int admission = Admit("Tara", course);
            int next;
            using (Form form = Show(new CMS.TC.Frm_TCClasWiseStudentList(), course))
            {
                // With no student picked, the save must stop at the one refusal message.
                Assert.Equal(new[] { "Please select the students." }, Save(form, null));
                // The next free TC ID, read before saving, is the number the screen is expected to
                // give this TC.
                next = Functions.GetNewIDWithWhere("tbl_TCStatus", "ID", "");
                Pick(form, "Tara");
                Find<TextBox>(form, "txtConduct").Text = "Good";
                Find<TextBox>(form, "txtRegisterNumber").Text = "R-19";
                Find<DateTimePicker>(form, "dtpDateOfLeaving").Value = new DateTime(2044, 4, 30);
                // The only message expected is "Saved".
                Assert.Equal(new[] { "Saved" }, SaveMaster(form));
                // The list is found again and its highlighted student's TC, the one just issued, loaded for edit.
                Assert.Equal("Edit", Statics.Flag_TC_N_E);
                // The TC grid holds one row: the new number, the student in last-first-middle
                // form, and the course name as the class left in.
                Assert.Equal(new object[] { next, "C19 Tara M", "B.A. C19T" }, new[] { "TCNumber", "StudentName", "LeftInClass" }.Select(c => Column(form, "TC", c).Single()));
                Assert.Equal(new DateTime(2044, 4, 30), TC(next, "DateOfLeaving"));
                Assert.Equal(new DateTime(2043, 6, 15), TC(next, "AdmissionDate"));
                // The screen's own save leaves the TCDetails row at PrintStatus 1, one print.
                Assert.Equal(1, Convert.ToInt32(TestDb.Scalar("SELECT [PrintStatus] FROM [tbl_TCDetails] WHERE [AdmissionID]=@A", new SqlParameter("@A", admission))));

                // Picking the same student again must switch the screen to edit mode and fill the
                // saved conduct.
                Pick(form, "Tara");
                Assert.Equal("Edit", Statics.Flag_TC_N_E);
                Assert.Equal("Good", Find<TextBox>(form, "txtConduct").Text);
                Find<TextBox>(form, "txtRemarks").Text = "Edited";
                SaveMaster(form);
                Assert.Equal("Edited", TC(next, "Remarks"));
                Assert.Equal("R-19", TC(next, "RegisterNumber"));
                // A count of one proves the edit updated the existing TC rather than issuing a
                // second one.
                Assert.Equal(1, Convert.ToInt32(TestDb.Scalar("SELECT COUNT(*) FROM [tbl_TCStatus] WHERE [AdmissionID]=@A", new SqlParameter("@A", admission))));
            }
            // Opened again, the highlighted student's TC is in the fields without a click, and Save keeps it.
            using (Form form = Show(new CMS.TC.Frm_TCClasWiseStudentList(), course))
            {
                // The conduct is already filled on reopening, before any pick.
                Assert.Equal("Good", Find<TextBox>(form, "txtConduct").Text);
                SaveMaster(form);
                // A save with nothing changed keeps the leaving date and the edited remarks.
                Assert.Equal(new DateTime(2044, 4, 30), TC(next, "DateOfLeaving"));
                Assert.Equal("Edited", TC(next, "Remarks"));
            }
        }

        [Fact]
        public void PrintTC_RefusesAStudentWithoutATCAndPrintsTheOneWithIt()
        {
            int course = SetUp("B.A. C19P");
            Admit("Noor", course);
            int tc = IssueTC(Admit("Pia", course));
            using (Form form = Show(new CMS.TC.Print_TC(), course))
            {
                // Noor was admitted without IssueTC, so the screen refuses her.
                Assert.Equal(new[] { "No TC has been issued to this student." }, Save(form, "Noor"));
                // Pia has a TC, so saving shows no message and prints it.
                Assert.Empty(Save(form, "Pia"));
                Assert.Equal(new object[] { tc }, Column(form, "TC", "TCNumber"));
            }
        }

        [Fact]
        public void TCReprint_CountsThePrintAndPrintedTCAllListsIt()
        {
            int course = SetUp("B.A. C19R");
            int tc = IssueTC(Admit("Rani", course));
            using (Form form = Show(new CMS.TC.Frm_TC_Reprint(), course))
            {
                Save(form, "Rani");
                // IssueTC stored PrintStatus 1; the reprint counts once more, giving 2.
                Assert.Equal(new object[] { 2 }, Column(form, "TC", "PrintStatus"));
            }
            using (Form form = Show(new CMS.TC.Frm_PrintedTCAll()))
                Assert.Equal(2, Column(form, "PrintedTC", "PrintStatus")[Array.IndexOf(Column(form, "PrintedTC", "TCNumber"), tc)]);
        }

        [Fact]
        public void Migration_RecordsTheNextMigrationOnceForATCAndRefusesAStudentWithoutOne()
        {
            int course = SetUp("B.A. C19M");
            Admit("Mona", course);
            int tc = IssueTC(Admit("Mira", course));
            using (Form form = Show(new CMS.TC.MIGRATION.Frm_MigrationCertificate(), course))
            {
                // Mona has no TC, so the migration is refused.
                Assert.Equal(new[] { "No TC has been issued to this student." }, Save(form, "Mona"));
                // The next migration ID, taken before saving, is the one the single migration must
                // receive.
                int next = Functions.GetNewIDWithWhere("tbl_TCMigration", "MigrationID", "");
                Find<DateTimePicker>(form, "dtpMigrationDate").Value = new DateTime(2044, 5, 2);
                Save(form, "Mira");
                // The second save for the same TC must not add another migration row; the count
                // check below confirms it.
                Save(form, "Mira");
                Assert.Equal(new object[] { next }, Column(form, "Migration", "MigrationID"));
            }
            Assert.Equal(1, Convert.ToInt32(TestDb.Scalar("SELECT COUNT(*) FROM [tbl_TCMigration] WHERE [TCID]=@T", new SqlParameter("@T", tc))));
            // The migration save also marks the TC row as migration-printed and copies the chosen
            // migration date onto it.
            Assert.Equal(1, Convert.ToInt32(TC(tc, "MigrationPrinted")));
            Assert.Equal(new DateTime(2044, 5, 2), TC(tc, "MigrationDate"));
        }

        [Fact]
        public void DigitalBonafide_GivesEachStudentTheNextNumberAndTheReprintListShowsIt()
        {
            int course = SetUp("B.A. C19D");
            Admit("Dia", course);
            Admit("Dev", course);
            // Dia is expected to get this number and Dev the one after it.
            int number = Functions.GetNewIDWithWhere("tbl_Digital_Bonafied", "BonafiedNumber", "");
            using (Form form = Show(new CMS.Certificate.DigitalBonafide.Frm_Digital_Bonafied(), course))
            {
                Find<DateTimePicker>(form, "dtpBonafiedDate").Value = new DateTime(2043, 8, 1);
                Save(form, "Dia");
                Save(form, "Dev");
                // The grid shows only the last saved bonafide: Dev with number+1.
                Assert.Equal(new object[] { number + 1 }, Column(form, "Bonafide", "BonafiedNumber"));
                Assert.Equal(new object[] { "C19 Dev M" }, Column(form, "Bonafide", "StudentName"));
            }
            Assert.Equal(new DateTime(2043, 8, 1), TestDb.Scalar("SELECT [BonafiedDate] FROM [tbl_Digital_Bonafied] WHERE [BonafiedNumber]=@N", new SqlParameter("@N", number)));
            // A manual bonafide is given the same number as Dia's digital one, so the reprint list
            // must pick between them by kind alone.
            TestDb.Add("tbl_Manual_Bonafied", "ID", "BonafiedNumber", number, "StudentFullName", "Mia C19");
            using (Form form = new Frm_Reprint_Certificate_List())
            {
                form.Show();
                Find<TextBox>(form, "txtNumber").Text = number.ToString();
                foreach (string kind in new[] { "Digital", "Manual" })
                {
                    // The kind combo holds plain strings, so SelectedItem is set directly; Show
                    // then clicks cmdShow with no course filter.
                    Find<ComboBox>(form, "cmbKind").SelectedItem = kind;
                    Show(form);
                    Assert.Equal(new object[] { kind == "Digital" ? "C19 Dia M" : "Mia C19" }, Column(form, "Bonafide", "StudentName"));
                }
            }
        }

        [Fact]
        public void ManualBonafide_RefusesAnEmptyNameAndSavesTheNextNumber()
        {
            int course = SetUp("B.A. C19B");
            int caste = TestDb.Add("tbl_Caste", "Casteid", "CasteCode", "Caste C19");
            int category = TestDb.Add("tbl_Category", "categoryid", "categorycode", "Cat C19");
            int number = Functions.GetNewIDWithWhere("tbl_Manual_Bonafied", "BonafiedNumber", "");
            using (Form form = new CMS.Certificate.ManualBonafide.Frm_BonafiedCertificate())
            {
                form.Show();
                Find<ComboBox>(form, "cmbCourseID").SelectedValue = course;
                Find<ComboBox>(form, "cmbAcademicYear").SelectedValue = Year;
                Find<ComboBox>(form, "cmbCasteID").SelectedValue = caste;
                Find<ComboBox>(form, "cmbCategoryID").SelectedValue = category;
                // A name of a single space is still refused, so the check treats blank text as
                // empty.
                Assert.Equal(new[] { "Please enter Name." }, SaveMaster(form, "txtStudentFullName", " "));
                // DOB in words is filled alongside the name for the successful save.
                Assert.Equal(new[] { "Saved" }, SaveMaster(form, "txtStudentFullName", "Bina C19", "txtDOBINWORDS", "First January"));
                Assert.Equal(new object[] { number }, Column(form, "Bonafide", "BonafiedNumber"));
                // The bonafide shows the caste's code, looked up from the caste chosen above.
                Assert.Equal(new object[] { "Caste C19" }, Column(form, "Bonafide", "CasteCode"));
            }
            Assert.Equal(number, Convert.ToInt32(TestDb.Scalar("SELECT [BonafiedNumber] FROM [tbl_Manual_Bonafied] WHERE [StudentFullName]='Bina C19'")));
        }

        [Fact]
        public void PresentyBonafide_CountsThePresentAndWorkingDaysWithinTheDates()
        {
            int course = SetUp("B.A. C19A");
            int admission = Admit("Asha", course);
            object student = Adm(admission, "studentid");
            // Two months of attendance, with D1 to D4 as the first four days of each month; "H"
            // and "-" mark days that are not counted as working days.
            foreach (var month in new[] { new object[] { new DateTime(2043, 7, 1), "P", "A", "P", "H" }, new object[] { new DateTime(2043, 8, 1), "P", "-", "A", "A" } })
                TestDb.Add("tbl_AttendanceMaster", "ID", "AttendanceDate", month[0], "AcademicYear", Year, "admissionID", admission, "courseid", course,
                    "studentID", student, "RollNumber", 1, "D1", month[1], "D2", month[2], "D3", month[3], "D4", month[4]);
            using (Form form = Show(new CMS.Certificate.Presenty.Frm_BonafiedPresentyReprint(), course))
            {
                // The range runs from day 2 of the first month to day 3 of the second. It covers
                // July D2–D4 (A, P, H) and August D1–D3 (P, -, A). That gives present 2 (July D3
                // and August D1) and working days 4 (the H and - are dropped).
                Find<DateTimePicker>(form, "dtpFromDate").Value = new DateTime(2043, 7, 2);
                Find<DateTimePicker>(form, "dtpToDate").Value = new DateTime(2043, 8, 3);
                Save(form, "Asha");
                Assert.Equal(2, Convert.ToInt32(Column(form, "Presenty", "DaysPresent").Single()));
                Assert.Equal(4, Convert.ToInt32(Column(form, "Presenty", "TotalDays").Single()));
                Assert.Equal(new object[] { "C19 Asha M" }, Column(form, "Presenty", "StudentName"));
            }
        }

        [Fact]
        public void ICardAndGeneralRegister_ShowTheStudentsWithTheirTCStatus()
        {
            int course = SetUp("B.A. C19I");
            Admit("Isha", course);
            IssueTC(Admit("Ila", course));
            using (Form form = Show(new CMS.ICARD.Frm_ICard(), course))
                Assert.Equal(new object[] { "C19 Ila M", "C19 Isha M" }, Column(form, "ICard", "StudentName"));
            using (Form form = Show(new CMS.PraveshNirgam.frm_PraveshNirgam()))
            {
                // The general register covers every course, so each student's status is found
                // through the index of their name.
                string[] names = Column(form, "GeneralRegister", "Name").Select(Convert.ToString).ToArray();
                object[] status = Column(form, "GeneralRegister", "TCStatus");
                Assert.Equal("Issued", status[Array.IndexOf(names, "C19 Ila M")]);
                // Isha has no TC row, so her status column is a database null.
                Assert.Equal(DBNull.Value, status[Array.IndexOf(names, "C19 Isha M")]);
            }
        }

        // The manual-TC masters the screens choose from: two courses and the default data's TC types (1 Original, 2 Duplicate).
        private static int[] ManualMasters()
        {
            // Readies the database like SetUp but makes no academic year or course.
            TestDb.Ready();
            Statics.UserID = 1;
            // The array holds, by index: [0] admission course, [1] leaving course, [2] the TC type
            // used for new TCs, and [3] the type used for the duplicate.
            return new[] { TestDb.Add("Z_ManualTC_Course", "CourseID", "CourseName", "Std IX C19"), TestDb.Add("Z_ManualTC_Course", "CourseID", "CourseName", "Std X C19"),
                1, 2 };
        }

        private static int ManualTC(Form form, string name, int[] masters)
        {
            // Admission course, leaving course and TC type are chosen from the masters before the
            // name and conduct are typed and saved.
            Find<ComboBox>(form, "cmbAdmissionCourseID").SelectedValue = masters[0];
            Find<ComboBox>(form, "cmbLeavingCourseID").SelectedValue = masters[1];
            Find<ComboBox>(form, "cmbTCTypeID").SelectedValue = masters[2];
            Assert.Equal(new[] { "Saved" }, SaveMaster(form, "txtStudentName", name, "txtConduct", "Good"));
            // The saved TC is found by student name, so each name is used only once.
            return Convert.ToInt32(TestDb.Scalar("SELECT [ID] FROM [Z_ManualTC_StudentData] WHERE [StudentName]=@N", new SqlParameter("@N", name)));
        }

        [Fact]
        public void ManualTC_RefusesAnEmptyNameSavesTheNextTCNumberLogsAndPrintsAndIsCounted()
        {
            int[] masters = ManualMasters();
            using (Form form = new CMS.Z_MANUALTC.frm_ManualTC_StudentData())
            {
                form.Show();
                // An empty name is refused before anything is saved.
                Assert.Equal(new[] { "Please enter Name." }, SaveMaster(form, "txtStudentName", ""));
                // TCNumber is stored as text, so the expected next number is the largest numeric
                // value plus one, with 1 for an empty table.
                int number = Functions.ScalarInt("SELECT ISNULL(MAX(CAST([TCNumber] AS int)),0)+1 FROM [Z_ManualTC_StudentData]");
                int id = ManualTC(form, "Kiran C19", masters);
                ManualTC(form, "Kavya C19", masters);
                // Kiran, saved first, must get that number, compared as text.
                Assert.Equal(number.ToString(), TestDb.Scalar("SELECT [TCNumber] FROM [Z_ManualTC_StudentData] WHERE [ID]=@ID", new SqlParameter("@ID", id)));
                // Each save writes a log row carrying the chosen TC type.
                Assert.Equal(masters[2], Convert.ToInt32(TestDb.Scalar("SELECT [TCTYPEID] FROM [Z_ManualTC_Log] WHERE [Z_ManualTC_StudentData_ID]=@ID", new SqlParameter("@ID", id))));
                // The grid shows only the last TC saved, Kavya's, with its leaving course.
                Assert.Equal(new object[] { "Kavya C19" }, Column(form, "ManualTC", "StudentName"));
                Assert.Equal(new object[] { "Std X C19" }, Column(form, "ManualTC", "LeavingClass"));
            }
            using (Form form = Show(new CMS.Z_MANUALTC.frm_Manual_TC_Count_CourseWise()))
                Assert.Equal(2, Convert.ToInt32(Column(form, "ManualTCCount", "TCCount")[Array.IndexOf(Column(form, "ManualTCCount", "CourseName"), "Std X C19")]));
        }

        [Fact]
        public void ManualTCEditAndDuplicate_SaveTheEditedTCAndLogTheDuplicateWithItsType()
        {
            int[] masters = ManualMasters();
            int id;
            using (Form form = new CMS.Z_MANUALTC.frm_ManualTC_Report())
            {
                form.Show();
                id = ManualTC(form, "Lata C19", masters);
                object number = TestDb.Scalar("SELECT [TCNumber] FROM [Z_ManualTC_StudentData] WHERE [ID]=@ID", new SqlParameter("@ID", id));
                // Clicking the saved row loads that TC into the fields for editing.
                ClickRow(form, "dataGridView1", "ID", id);
                Assert.Equal("Lata C19", Find<TextBox>(form, "txtStudentName").Text);
                SaveMaster(form, "txtConduct", "Very good");
                Assert.Equal(new object[] { "Very good" }, Column(form, "ManualTC", "Conduct"));
                // Editing keeps the TC number unchanged.
                Assert.Equal(number, TestDb.Scalar("SELECT [TCNumber] FROM [Z_ManualTC_StudentData] WHERE [ID]=@ID", new SqlParameter("@ID", id)));
            }
            using (Form form = new CMS.Z_MANUALTC.frm_ManualTC_DuplicateTC())
            {
                form.Show();
                Find<ComboBox>(form, "cmbTCTYPEID").SelectedValue = masters[3];
                // A duplicate without the TC it copies is refused.
                Assert.Equal(new[] { "Please enter TC of." }, SaveMaster(form));
                Find<ComboBox>(form, "cmbZ_ManualTC_StudentData_ID").SelectedValue = id;
                // The type is set again after the TC is chosen, so that the duplicate is logged
                // with masters[3].
                Find<ComboBox>(form, "cmbTCTYPEID").SelectedValue = masters[3];
                SaveMaster(form);
                Assert.Equal(new object[] { "Duplicate" }, Column(form, "ManualTC", "TCType"));
            }
            // The log for Lata's TC gets one row per save: the first save and the edit with type
            // [2], then the duplicate with type [3].
            Assert.Equal(new[] { masters[2], masters[2], masters[3] }, TestDb.Table("SELECT [TCTYPEID] FROM [Z_ManualTC_Log] WHERE [Z_ManualTC_StudentData_ID]=@ID ORDER BY [ID]",
                new SqlParameter("@ID", id)).Rows.Cast<System.Data.DataRow>().Select(r => Convert.ToInt32(r[0])));
        }
    }
}
