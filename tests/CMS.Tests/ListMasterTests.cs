/*
 * Tests master-data screens, mostly list editors that share one pattern run by AddTwoEditOne: a
 * save with a blank name is refused, two rows are saved, the second is clicked in dataGridView1
 * and saved under a third name. Rows then reads back the table rows whose name column ends with
 * the test's suffix and compares their fields, and that suffix keeps each test's rows apart in the
 * shared database. The setting and college tests also check effects beyond the screen: a value
 * read at login, and licence columns left unchanged by a save.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Windows.Forms;
using Xunit;
using static CMS.Tests.Screens;

namespace CMS.Tests
{
    /// <summary>
    /// The masters of courses, subjects, exams, manual-TC lists, staff, books and settings (list
    /// editors), and the college's own row, as their menus open them.
    /// </summary>
    public class ListMasterTests
    {
        // Puts each value in its control (a combo box takes the value, a check box a bool) and saves.
        private static void Save(Form form, params object[] namesAndValues)
        {
            // Steps by two: the even entry is a control name and the next one its value.
            for (int i = 0; i < namesAndValues.Length; i += 2)
            {
                Control box = Find<Control>(form, (string)namesAndValues[i]);
                // Combo boxes take the value itself, check boxes a bool, and every other control
                // its string text.
                if (box is ComboBox)
                    ((ComboBox)box).SelectedValue = namesAndValues[i + 1];
                else if (box is CheckBox)
                    ((CheckBox)box).Checked = (bool)namesAndValues[i + 1];
                else
                    box.Text = (string)namesAndValues[i + 1];
            }
            // Clicked only after every field has been set.
            Click(form, "cmdSave");
        }

        /// <summary>
        /// What a user does on a list editor: saves a row with the other fields but an empty
        /// required name (refused), then two rows under the first two names, then clicks the
        /// second row and saves it under the third name.
        /// </summary>
        private static void AddTwoEditOne(Form form, string nameBox, string caption, string[] names, params object[] others)
        {
            // Each reply is OK, and the texts of all boxes shown are kept for the assertion below.
            using (MessageBoxes boxes = new MessageBoxes(DialogResult.OK))
            {
                // A name of a single space is the one the screen refuses.
                foreach (string name in new[] { " ", names[0], names[1] })
                    Save(form, others.Concat(new object[] { nameBox, name }).ToArray());
                // Substring(3) drops the three-letter control prefix, so "txtcoursename" gives the
                // grid column "coursename".
                ClickRow(form, "dataGridView1", nameBox.Substring(3), names[1]);
                // Only the name is changed; the expected rows show the other fields keep their
                // values.
                Save(form, nameBox, names[2]);
                // One refusal, then a "Saved" for each of the three saves.
                Assert.Equal(new[] { "Please enter " + caption + ".", "Saved", "Saved", "Saved" }, boxes.Texts.ToArray());
            }
        }

        // The table's rows whose name column ends with the suffix, in ID order, each as its columns' values joined by '|'.
        private static string[] Rows(string table, string key, string suffix, params string[] columns)
        {
            // LIKE '%suffix' matches names that end with the suffix, and ordering by the key keeps
            // insertion order, so the edited second row is the last one.
            return TestDb.Table("SELECT * FROM [" + table + "] WHERE [" + columns[0] + "] LIKE @S ORDER BY [" + key + "]", new SqlParameter("@S", "%" + suffix))
                .Rows.Cast<DataRow>().Select(r => string.Join("|", columns.Select(c => Convert.ToString(r[c])))).ToArray();
        }

        [Fact]
        public void CourseMaster_AddsTwoEditsOneRefusesAnEmptyName_AndTheAdmissionFormListsTheNewCourse()
        {
            TestDb.Ready();
            int section = TestDb.Add("tbl_Sections", "ID", "Sections", "Senior L15C");
            int faculty = TestDb.Add("tbl_Faculty", "facultyid", "facultyname", "Science L15C");
            using (Form form = Open(new Frm_Course_Master()))
                AddTwoEditOne(form, "txtcoursename", "Course Name", new[] { "B.Sc. L15C", "B.A. L15C", "B.Com. L15C" },
                    "txtbranchname", "General", "cmbSectionId", section, "cmbfacultyid", faculty);
            // The first row is unchanged, and the second now carries the third name.
            Assert.Equal(new[] { "B.Sc. L15C|General|" + section + "|" + faculty + "|1", "B.Com. L15C|General|" + section + "|" + faculty + "|1" },
                Rows("tbl_Course", "courseid", "L15C", "coursename", "branchname", "SectionId", "facultyid", "User_ID"));
            DS_Display_All.tbl_courseDataTable courses = new DS_Display_All.tbl_courseDataTable();
            // Fills the dataset the admission form lists courses from.
            new DS_Display_AllTableAdapters.tbl_courseTableAdapter().Fill(courses);
            Assert.Contains(courses.Rows.Cast<DataRow>(), r => (string)r["coursename"] == "B.Com. L15C");
        }

        [Fact]
        public void SubjectMaster_AddsTwoSubjectsOfACourseAndEditsOne()
        {
            TestDb.Ready();
            int course = TestDb.Add("tbl_Course", "courseid", "coursename", "B.Sc. L15S", "branchname", "-", "User_ID", 1, "DateModified", DateTime.Now);
            using (Form form = Open(new Frm_Subject_Master()))
                AddTwoEditOne(form, "txtSubjectName", "Subject Name", new[] { "Physics L15S", "Botany L15S", "Zoology L15S" },
                    "cmbCourseID", course, "txtSubjectCode", "SC1", "txtMedium", "ENG", "txtTPB", "T", "txtCompulsary", "Y", "txtSemister", "2");
            Assert.Equal(new[] { "Physics L15S|" + course + "|SC1|ENG|T|Y|2", "Zoology L15S|" + course + "|SC1|ENG|T|Y|2" },
                Rows("tbl_Subject", "ID", "L15S", "SubjectName", "CourseID", "SubjectCode", "Medium", "TPB", "Compulsary", "Semister"));
        }

        [Fact]
        public void CourseExam_AddsTwoExamClassesOfACourseAndEditsOne()
        {
            TestDb.Ready();
            int course = TestDb.Add("tbl_Course", "courseid", "coursename", "B.A. L15E", "branchname", "-", "User_ID", 1, "DateModified", DateTime.Now);
            using (Form form = Open(new Frm_Course_Exam()))
                AddTwoEditOne(form, "txtCourseExam", "Course Exam", new[] { "Sem I L15E", "Sem II L15E", "Sem III L15E" }, "cmbCourseID", course);
            Assert.Equal(new[] { "Sem I L15E|" + course, "Sem III L15E|" + course }, Rows("tbl_Course_Exam", "Id", "L15E", "CourseExam", "CourseID"));
        }

        [Fact]
        public void ManualTCCaste_AddsTwoAndEditsOne()
        {
            using (Form form = Open(new Z_MANUALTC.frm_ManualTC_Caste()))
                AddTwoEditOne(form, "txtCasteCode", "Caste", new[] { "Maratha L15T", "Mali L15T", "Teli L15T" }, "txtDescription", "OBC");
            Assert.Equal(new[] { "Maratha L15T|OBC", "Teli L15T|OBC" }, Rows("Z_ManualTC_Caste", "Casteid", "L15T", "CasteCode", "Description"));
        }

        [Fact]
        public void ManualTCSubCaste_AddsTwoAndEditsOne()
        {
            using (Form form = Open(new Z_MANUALTC.frm_ManualTC_SubCaste()))
                AddTwoEditOne(form, "txtSubCasteCode", "Sub Caste", new[] { "Kunbi L15U", "Dhangar L15U", "Koli L15U" }, "txtDescription", "-");
            Assert.Equal(new[] { "Kunbi L15U|-", "Koli L15U|-" }, Rows("Z_ManualTC_SubCaste", "SubCasteid", "L15U", "SubCasteCode", "Description"));
        }

        [Fact]
        public void ManualTCSections_AddsTwoAndEditsOne()
        {
            using (Form form = Open(new Z_MANUALTC.frm_ManualTC_Sections()))
                AddTwoEditOne(form, "txtSections", "Section", new[] { "Junior L15V", "Senior L15V", "Degree L15V" });
            Assert.Equal(new[] { "Junior L15V", "Degree L15V" }, Rows("Z_ManualTC_Sections", "SectionID", "L15V", "Sections"));
        }

        [Fact]
        public void ManualTCCourse_AddsTwoCoursesOfASectionAndEditsOne()
        {
            TestDb.Ready();
            int section = TestDb.Add("Z_ManualTC_Sections", "SectionID", "Sections", "Arts L15W");
            using (Form form = Open(new Z_MANUALTC.frm_ManualTC_Course()))
                AddTwoEditOne(form, "txtCourseName", "Course Name", new[] { "B.A. L15W", "B.Sc. L15W", "B.Com. L15W" }, "cmbSectionID", section);
            Assert.Equal(new[] { "B.A. L15W|" + section, "B.Com. L15W|" + section }, Rows("Z_ManualTC_Course", "CourseID", "L15W", "CourseName", "SectionID"));
        }

        [Fact]
        public void ManualTCSubject_AddsTwoSubjectsOfACourseAndEditsOne()
        {
            TestDb.Ready();
            int course = TestDb.Add("Z_ManualTC_Course", "CourseID", "CourseName", "B.A. L15X");
            using (Form form = Open(new Z_MANUALTC.frm_ManualTC_Subject()))
                AddTwoEditOne(form, "txtSubjectName", "Subject Name", new[] { "English L15X", "Marathi L15X", "Hindi L15X" }, "cmbCourseID", course);
            Assert.Equal(new[] { "English L15X|" + course + "|1", "Hindi L15X|" + course + "|1" },
                Rows("Z_ManualTC_Subject", "SubjectID", "L15X", "SubjectName", "CourseID", "User_ID"));
        }

        [Fact]
        public void Staff_AddsTwoWithBankSectionPayAndActiveAndEditsOne()
        {
            TestDb.Ready();
            int type = TestDb.Add("tbl_StaffType", "StaffTypeID", "StaffType", "Teaching L15F");
            int bank = TestDb.Add("tbl_Bank", "BankID", "BankName", "Co-op Bank L15F");
            int section = TestDb.Add("tbl_Sections", "ID", "Sections", "Junior L15F");
            using (Form form = Open(new Staff.frmStaff()))
                AddTwoEditOne(form, "txtStaffName", "Staff Name", new[] { "Anil L15F", "Sunita L15F", "Sunita K L15F" }, "cmbStaffTypeID", type,
                    "txtMobileNumber1", "9800000015", "cmbBankID", bank, "txtIFSCCode", "COOP0001", "txtAccountNumber", "1515", "cmbSectionId", section,
                    "txtBASIC_FIXED_PAY", "25000.50", "chkIsActive", true);
            // Shared tail of both rows: the decimal reads back as "25000.50" and the check box as
            // "True".
            string row = "|" + type + "|9800000015|" + bank + "|COOP0001|1515|" + section + "|25000.50|True";
            Assert.Equal(new[] { "Anil L15F" + row, "Sunita K L15F" + row }, Rows("tbl_Staff", "StaffID", "L15F",
                "StaffName", "StaffTypeID", "MobileNumber1", "BankID", "IFSCCode", "AccountNumber", "SectionId", "BASIC_FIXED_PAY", "IsActive"));
        }

        [Fact]
        public void BookMaster_AddsTwoBooksOfACategoryAndEditsOne()
        {
            TestDb.Ready();
            int category = TestDb.Add("tbl_Library_Book_Category", "ID", "BookCategory", "Fiction L15B");
            using (Form form = Open(new Library.Frm_Book_Master()))
                AddTwoEditOne(form, "txtAccNo", "Accession No", new[] { "A1-L15B", "A2-L15B", "A3-L15B" }, "txtNameOfBook", "Yayati", "txtAuthor", "Khandekar",
                    "txtISBN", "978-15", "cmbBookCategoryID", category, "txtRackLocation", "R1", "txtAvailableQuantity", "3", "txtBookStatus", "Available");
            string row = "|Yayati|Khandekar|978-15|" + category + "|R1|3|Available";
            Assert.Equal(new[] { "A1-L15B" + row, "A3-L15B" + row }, Rows("tbl_Library_Books", "ID", "L15B",
                "AccNo", "NameOfBook", "Author", "ISBN", "BookCategoryID", "RackLocation", "AvailableQuantity", "BookStatus"));
        }

        [Fact]
        public void Setting_AddsTwoSettingsAndEditsAValueThatTheNextLoginReads()
        {
            using (Form form = Open(new Setting.Frm_Setting()))
            {
                AddTwoEditOne(form, "txtsetting", "Setting", new[] { "NoteA L15G", "NoteB L15G", "NoteC L15G" }, "txtsettingvalue", "x");
                using (new MessageBoxes(DialogResult.OK))
                {
                    // After the list test, the existing waType row is edited.
                    ClickRow(form, "dataGridView1", "setting", "waType");
                    Save(form, "txtsettingvalue", "media L15G");
                }
            }
            Assert.Equal(new[] { "NoteA L15G|x", "NoteC L15G|x" }, Rows("tbl_Setting", "ID", "L15G", "setting", "settingvalue"));
            // The finally block blanks waType and reloads the settings, so later tests do not see
            // the test's value.
            try
            {
                // Reloads the settings into Statics, as a login would.
                Functions.GetAdminDetails();
                Assert.Equal("media L15G", Statics.waType);
            }
            finally
            {
                TestDb.Execute("UPDATE [tbl_Setting] SET [settingvalue]='' WHERE [setting]='waType'");
                Functions.GetAdminDetails();
            }
        }

        [Fact]
        public void College_EditsTheFirstCollegeRowRefusesAnEmptyNameAndLeavesTheLicenceColumns()
        {
            TestDb.Ready();
            // Null when the table is empty.
            object first = TestDb.Scalar("SELECT TOP(1) [ID] FROM [tbl_College] ORDER BY [ID]");
            // A college row is added only if none exists, and it is deleted again at the end.
            int college = first == null ? TestDb.Add("tbl_College", "ID", "SansthaName", "Sanstha L15K", "CollegeName", "College L15K",
                "CollegeAddress", "Pune", "User_ID", 1, "CLIENTID", "K15") : Convert.ToInt32(first);
            // The licence columns, captured so the test can show the save leaves them as they
            // were.
            string licence = "SELECT [CLIENTID],[Validity],[mnuLibrary] FROM [tbl_College] WHERE [ID]=" + college;
            object[] before = TestDb.Table(licence).Rows[0].ItemArray;
            using (Form form = Open(new College.frm_College()))
            using (MessageBoxes boxes = new MessageBoxes(DialogResult.OK))
            {
                // The screen loads the first college row.
                Assert.Equal(TestDb.Scalar("SELECT [CollegeName] FROM [tbl_College] WHERE [ID]=" + college), Find<TextBox>(form, "txtCollegeName").Text);
                // A blank name is refused.
                Save(form, "txtCollegeName", " ");
                Save(form, "txtCollegeName", "New Arts College L15K", "txtCollegeAddress", "Satara", "txtUDISE", "2715", "txtIndexNumber", "J-15",
                    "txtemailid", "office@l15k.in", "txtmobilenumber", "9800015015");
                Assert.Equal(new[] { "Please enter College Name.", "Saved" }, boxes.Texts.ToArray());
            }
            Assert.Equal(new[] { "New Arts College L15K|Satara|2715|J-15|office@l15k.in|9800015015" },
                Rows("tbl_College", "ID", "L15K", "CollegeName", "CollegeAddress", "UDISE", "IndexNumber", "emailid", "mobilenumber"));
            // The save changed none of the licence columns.
            Assert.Equal(before, TestDb.Table(licence).Rows[0].ItemArray);
            // Removes only a row this test added.
            if (first == null)
                TestDb.Execute("DELETE FROM [tbl_College] WHERE [ID]=" + college);
        }
    }
}
