/*
 * Tests that drive the fee-structure forms as a user would. Open readies the database, sets user 1
 * and shows the form. The combos are set through Choose, the grid amounts through SetAmount, and
 * the buttons through the Screens helpers. MessageBoxes scopes answer the dialogs along the way
 * and collect their texts. After the forms close, the tests check the saved rows in
 * tbl_Fees_Head_Master through Amount or direct counts. Every course, fee type and head gets a
 * name with an F16 suffix that no other test uses, so the tests can share one database.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Windows.Forms;
using CMS.FEESHEAD;
using CMS.Reports.FeeStructure;
using CMS.School_Bus;
using Xunit;
using static CMS.Tests.Screens;

namespace CMS.Tests
{
    /// <summary>
    /// The fee structures: the head screens over Frm_Fees_Head (admission, fees master, exam,
    /// registration, bus, miscellaneous), the admission form reading what they save, their
    /// refusals, and the display and print of what was saved.
    /// </summary>
    public class FeeStructureTests
    {
        /// <summary>
        /// The form is shown before it is returned. DoEvents then handles the messages queued while
        /// showing, so the test drives a form that has finished opening.
        /// </summary>
        private static T Open<T>(T form) where T : Form
        {
            TestDb.Ready();
            Statics.UserID = 1;
            form.Show();
            Application.DoEvents();
            return form;
        }

        /// <summary>
        /// TestDb.Add takes the table, its key column and column/value pairs, and returns the key
        /// given to the new row.
        /// </summary>
        private static int Course(string name)
        {
            TestDb.Ready();
            return TestDb.Add("tbl_Course", "courseid", "coursename", name, "branchname", "-", "User_ID", 1, "DateModified", DateTime.Now);
        }

        // Other tests' structures name fee type 1 without adding it; a type made here never takes that ID.
        private static int FeesType(string name)
        {
            if (Convert.ToInt32(TestDb.Scalar("SELECT COUNT(*) FROM [tbl_Fees_Type]")) == 0)
                TestDb.Add("tbl_Fees_Type", "feestypeid", "feestype", "OPEN", "description", "-");
            return TestDb.Add("tbl_Fees_Type", "feestypeid", "feestype", name, "description", name);
        }

        private static int Head(string name, int tranTypeId)
        {
            // Heads are always of FType "T". The tests add admission heads with TranTypeID 1,
            // which the display lists as "Admission".
            return TestDb.Add("tbl_FeesHeadType", "FeesHeadTypeID", "FeesHeadName", name, "FType", "T", "User_ID", 1, "DateModified", DateTime.Now, "TranTypeID", tranTypeId);
        }

        private static void Choose(Form form, string combo, object value)
        {
            Find<ComboBox>(form, combo).SelectedValue = value;
        }

        /// <summary>View, answering Yes to creating the structure where there is none.</summary>
        private static void View(Form form)
        {
            using (new MessageBoxes(DialogResult.OK, DialogResult.Yes))
                Click(form, "cmdShow");
        }

        /// <summary>Sets the amount of the grid rows whose head (or course, with the column given) is named.</summary>
        private static void SetAmount(Form form, string name, decimal amount, string column = "FeesHeadName")
        {
            // Every row whose named cell matches gets the amount. The fees master grid passes
            // "coursename" here because its rows are courses.
            foreach (DataGridViewRow row in Find<DataGridView>(form, "dataGridView2").Rows)
                if (Equals(row.Cells[column].Value, name))
                    row.Cells["FeesHeadAmount"].Value = amount;
        }

        private static void Save(Form form)
        {
            // The OK answer covers the box the save shows.
            using (new MessageBoxes(DialogResult.OK))
                Click(form, "cmdSave");
        }

        private static decimal Amount(string where, params SqlParameter[] parameters)
        {
            // ISNULL turns "no matching rows" into 0, so a missing structure and a zero structure
            // both read 0m. Callers pass column conditions that use the given parameters.
            return Convert.ToDecimal(TestDb.Scalar("SELECT ISNULL(SUM([FeesHeadAmount]),0) FROM [tbl_Fees_Head_Master] WHERE " + where, parameters));
        }

        private static object[] Cells(DataGridView grid, int cell)
        {
            // Every cell is turned into text, with null becoming an empty string, so grids of
            // different forms compare on text alone.
            return grid.Rows.Cast<DataGridViewRow>().Select(r => (object)Convert.ToString(r.Cells[cell].Value)).ToArray();
        }

        [Fact]
        public void AdmissionStructure_IsWhatANewAdmissionOfItsCourseLoads_AndADeletedHeadLeavesIt()
        {
            int course = Course("B.Sc. F16"), type = FeesType("F16-OPEN");
            Head("Tuition F16", 1);
            Head("Lab F16", 1);
            Head("Gym F16", 1);
            string year;
            object[] heads, amounts;
            using (var form = Open(new Frm_Admission_Fees_Head()))
            {
                Choose(form, "cmbCourseID", course);
                Choose(form, "cmbFeesTypeID", type);
                year = (string)Find<ComboBox>(form, "cmbAcademicYear").SelectedValue;
                // The first View answers Yes and creates an empty structure listing the three
                // heads.
                View(form);
                SetAmount(form, "Tuition F16", 1200m);
                SetAmount(form, "Lab F16", 300m);
                // Only Tuition and Lab get amounts before the save. Viewing again reloads what was
                // saved, so the row for Gym now comes from the database.
                Save(form);
                View(form);
                DataGridView grid = Find<DataGridView>(form, "dataGridView2");
                // The current cell is put on the Gym row, so that cmdDelete acts on that head.
                grid.CurrentCell = grid.Rows.Cast<DataGridViewRow>().First(r => Equals(r.Cells["FeesHeadName"].Value, "Gym F16")).Cells["FeesHeadName"];
                using (var boxes = new MessageBoxes(DialogResult.Yes))
                {
                    Click(form, "cmdDelete");
                    // Deleting shows only the confirmation, which is answered Yes.
                    Assert.Equal(new[] { "Do you want to delete this record?" }, boxes.Texts);
                }
                heads = Cells(grid, grid.Columns["FeesHeadName"].Index);
                // Amounts are written as "0.00" so that 1200 and 1200.00 compare equal when
                // checked against the admission form.
                amounts = Cells(grid, grid.Columns["FeesHeadAmount"].Index).Select(a => (object)Convert.ToDecimal(a).ToString("0.00")).ToArray();
                Assert.Contains("Tuition F16", heads);
                Assert.DoesNotContain("Gym F16", heads);
            }
            // Saving creates exactly one row in tbl_Fees_Head_Master_Data for the course, the fee
            // type, TranTypeID 1 and the year.
            Assert.Equal(1, Convert.ToInt32(TestDb.Scalar("SELECT COUNT(*) FROM [tbl_Fees_Head_Master_Data] WHERE [CourseID]=@C AND [FeesTypeID]=@T AND [TranTypeID]=1 AND [AcademicYear]=@Y",
                new SqlParameter("@C", course), new SqlParameter("@T", type), new SqlParameter("@Y", year))));
            // The admission form opens under the year the structure was saved in, with the three
            // N_E flags empty.
            Statics.AcademicYear = year;
            Statics.Flag_Admission_N_E = Statics.Flag_Student_N_E = Statics.Flag_Transaction_N_E = "";
            using (var form = Open(new Frm_Admission()))
            {
                // The admission form's combos take their values as strings, hence ToString.
                Choose(form, "cmbCourseName", course.ToString());
                Choose(form, "cmbFeesType", type.ToString());
                DataGridView grid = Find<DataGridView>(form, "gridFeesHead");
                // Columns 3 and 4 of gridFeesHead are expected to hold the same heads and amounts,
                // in the same order as the head screen.
                Assert.Equal(heads, Cells(grid, 3));
                Assert.Equal(amounts, Cells(grid, 4).Select(a => (object)Convert.ToDecimal(a).ToString("0.00")).ToArray());
                // The total is 1200 + 300 = 1500, so the deleted Gym head adds nothing.
                Assert.Equal(1500m, Convert.ToDecimal(Find<TextBox>(form, "txtTotalFees").Text));
            }
        }

        [Fact]
        public void AdmissionStructure_RefusesNoCourseAndAnEmptyAmount()
        {
            int course = Course("B.A. F16R"), type = FeesType("F16-REFUSE");
            Head("Tuition F16R", 1);
            using (var form = Open(new Frm_Admission_Fees_Head()))
            {
                // Only the fee type is chosen, so Show must refuse for want of a course.
                Choose(form, "cmbFeesTypeID", type);
                using (var boxes = new MessageBoxes(DialogResult.OK))
                {
                    Click(form, "cmdShow");
                    Assert.Equal(new[] { "Please enter Course." }, boxes.Texts);
                }
                // The refused Show must not have created any structure rows for the type.
                Assert.Equal(0, Convert.ToInt32(TestDb.Scalar("SELECT COUNT(*) FROM [tbl_Fees_Head_Master] WHERE [FeesTypeID]=@T", new SqlParameter("@T", type))));
                Choose(form, "cmbCourseID", course);
                View(form);
                DataGridView grid = Find<DataGridView>(form, "dataGridView2");
                foreach (DataGridViewRow row in grid.Rows)
                    row.Cells["FeesHeadAmount"].Value = 5m;
                // One row left empty is enough to refuse the whole save, so nothing is saved for
                // the type even though the other rows hold 5.
                grid.Rows[0].Cells["FeesHeadAmount"].Value = DBNull.Value;
                using (var boxes = new MessageBoxes(DialogResult.OK))
                {
                    Click(form, "cmdSave");
                    Assert.Equal(new[] { "Please enter Amount." }, boxes.Texts);
                }
            }
            Assert.Equal(0m, Amount("[FeesTypeID]=@T", new SqlParameter("@T", type)));
        }

        [Fact]
        public void FeesMaster_CreatesSavesAndRecreatesTheStructureOfEveryCourse()
        {
            int first = Course("B.Com. F16M"), second = Course("M.Com. F16M"), type = FeesType("F16-MASTER");
            int head = Head("Tuition F16M", 1);
            using (var form = Open(new Frm_Fees_Master()))
            {
                Choose(form, "cmbFeesTypeID", type);
                // For the fees master, View lists every course for the type, the second course
                // included, and each course gets its own rows.
                View(form);
                Assert.Contains("M.Com. F16M", Column(form, "dataGridView2", "coursename"));
                SetAmount(form, "B.Com. F16M", 100m, "coursename");
                Save(form);
            }
            string where = "[CourseID]=@C AND [FeesTypeID]=@T AND [TranTypeID]=1";
            // Every saved row of the first course should hold 100, so their sum is 100 times their
            // count, e.g. 300 for three heads.
            Assert.Equal(100m * Convert.ToInt32(TestDb.Scalar("SELECT COUNT(*) FROM [tbl_Fees_Head_Master] WHERE " + where, new SqlParameter("@C", first), new SqlParameter("@T", type))),
                Amount(where, new SqlParameter("@C", first), new SqlParameter("@T", type)));
            Assert.Equal(0m, Amount(where, new SqlParameter("@C", second), new SqlParameter("@T", type)));
            using (var form = Open(new Frm_Fees_Master()))
            using (new MessageBoxes(DialogResult.OK))
            {
                Choose(form, "cmbFeesTypeID", type);
                // Recreate runs after Show with the type chosen. The OK scope answers the boxes of
                // both clicks.
                Click(form, "cmdShow");
                Click(form, "cmdRecreate");
            }
            // After Recreate the first course's amounts are back to 0, and the second course still
            // has exactly one row for the head.
            Assert.Equal(0m, Amount(where, new SqlParameter("@C", first), new SqlParameter("@T", type)));
            Assert.Equal(1, Convert.ToInt32(TestDb.Scalar("SELECT COUNT(*) FROM [tbl_Fees_Head_Master] WHERE [FeesHeadTypeID]=@H AND [FeesTypeID]=@T AND [CourseID]=@C",
                new SqlParameter("@H", head), new SqlParameter("@T", type), new SqlParameter("@C", second))));
            // A course added later gets its structure on the next View, beside the listed ones.
            int third = Course("B.Sc. F16M");
            using (var form = Open(new Frm_Fees_Master()))
            using (new MessageBoxes(DialogResult.Yes))
            {
                Choose(form, "cmbFeesTypeID", type);
                Click(form, "cmdShow");
                Assert.Contains("B.Sc. F16M", Column(form, "dataGridView2", "coursename"));
            }
            // The course added after the first save also gets exactly one row for the head.
            Assert.Equal(1, Convert.ToInt32(TestDb.Scalar("SELECT COUNT(*) FROM [tbl_Fees_Head_Master] WHERE [FeesHeadTypeID]=@H AND [FeesTypeID]=@T AND [CourseID]=@C",
                new SqlParameter("@H", head), new SqlParameter("@T", type), new SqlParameter("@C", third))));
        }

        [Fact]
        public void ExamFees_ListTheCoursesExamClassesAndSaveTheChosenClasssHeads()
        {
            int course = Course("B.Sc. F16E"), other = Course("M.Sc. F16E");
            // Two exam classes are added for the course and one for the other course, so the exam
            // combo can be checked to list only the course's classes.
            int first = TestDb.Add("tbl_Course_Exam", "Id", "CourseID", course, "CourseExam", "Sem I F16", "User_ID", 1, "DateModified", DateTime.Now);
            int second = TestDb.Add("tbl_Course_Exam", "Id", "CourseID", course, "CourseExam", "Sem II F16", "User_ID", 1, "DateModified", DateTime.Now);
            TestDb.Add("tbl_Course_Exam", "Id", "CourseID", other, "CourseExam", "Sem I F16 other", "User_ID", 1, "DateModified", DateTime.Now);
            // The saved rows are looked up by course, exam class, TranTypeID 4 and FeesHeadTypeID
            // 103.
            string where = "[CourseID]=@C AND [ExamClassId]=@E AND [TranTypeID]=4 AND [FeesHeadTypeID]=103";
            using (var form = Open(new Frm_Course_Exam_Fees()))
            {
                Choose(form, "cmbCourseID", course);
                ComboBox exam = Find<ComboBox>(form, "cmbExamClassId");
                // The combo lists exactly the two classes of the chosen course, in the order they
                // were added.
                Assert.Equal(new object[] { first, second }, ((DataTable)exam.DataSource).Rows.Cast<DataRow>().Select(r => (object)Convert.ToInt32(r["Id"])).ToArray());
                exam.SelectedValue = second;
                View(form);
                SetAmount(form, "Exam Fees", 450m);
                Save(form);
                // Once saved, the structure exists, so Show asks nothing, and the No answer is
                // never used.
                using (var boxes = new MessageBoxes(DialogResult.No))
                {
                    Click(form, "cmdShow");
                    Assert.Empty(boxes.Texts);
                }
                Assert.Contains((object)450m, Column(form, "dataGridView2", "FeesHeadAmount"));
            }
            Assert.Equal(450m, Amount(where, new SqlParameter("@C", course), new SqlParameter("@E", second)));
            // Only the chosen class gets rows, and the first class gets none.
            Assert.Equal(0, Convert.ToInt32(TestDb.Scalar("SELECT COUNT(*) FROM [tbl_Fees_Head_Master] WHERE [ExamClassId]=@E", new SqlParameter("@E", first))));
        }

        /// <summary>
        /// Each case runs one screen with its transaction type and the head its grid lists.
        /// </summary>
        [Theory]
        [InlineData(typeof(Frm_Registration_Fees_Head), 3, "Registration Fees")]
        [InlineData(typeof(Frm_SchoolBus_Fees_Head), 6, "Bus Fees")]
        [InlineData(typeof(Frm_MISF_Fees), 5, "Miscellaneous Fees")]
        public void TypeFeesHead_SavesTheTypesHeadsAndReadsThemBack(Type screen, int tranTypeId, string head)
        {
            using (var form = Open((Form)Activator.CreateInstance(screen)))
            {
                View(form);
                // Adding the type to 250 makes each case's amount its own, e.g. 253, 256 and 255.
                SetAmount(form, head, 250m + tranTypeId);
                Save(form);
            }
            using (var form = Open((Form)Activator.CreateInstance(screen)))
            {
                View(form);
                Assert.Contains((object)(250m + tranTypeId), Column(form, "dataGridView2", "FeesHeadAmount"));
            }
            // These screens save with CourseID 0 and AcademicYear '-'. The head ID is expected to
            // be 99 plus the type, e.g. 102 for type 3.
            Assert.Equal(250m + tranTypeId, Amount("[TranTypeID]=@T AND [CourseID]=0 AND [AcademicYear]='-' AND [FeesHeadTypeID]=@H",
                new SqlParameter("@T", tranTypeId), new SqlParameter("@H", 99 + tranTypeId)));
        }

        // A saved admission structure of two heads (700 + 55) and one of another fee type.
        private static void Structure(int course, int type, int otherType, string year)
        {
            int tuition = Head("Tuition F16P", 1), sports = Head("Sports F16P", 1);
            // The two heads share one FeesHeadMasterID with srno 1 and 2. The 9000 row under the
            // next ID and the other fee type lets the display and print tests check that the other
            // type is kept apart.
            int id = Functions.GetNewIDWithWhere("tbl_Fees_Head_Master", "FeesHeadMasterID", "");
            TestDb.Execute("INSERT INTO [tbl_Fees_Head_Master] ([FeesHeadMasterID],[srno],[CourseID],[FeesTypeID],[FeesHeadTypeID],[FeesHeadAmount],[TranTypeID],[ExamClassId],[AcademicYear]) VALUES "
                + "(@ID,1,@C,@T,@H1,700,1,0,@Y),(@ID,2,@C,@T,@H2,55,1,0,@Y),(@ID+1,1,@C,@O,@H1,9000,1,0,@Y)", new SqlParameter("@ID", id), new SqlParameter("@C", course),
                new SqlParameter("@T", type), new SqlParameter("@O", otherType), new SqlParameter("@H1", tuition), new SqlParameter("@H2", sports), new SqlParameter("@Y", year));
        }

        [Fact]
        public void Display_ListsTheSavedStructures()
        {
            int course = Course("B.Ed. F16D"), type = FeesType("F16-DISP");
            Structure(course, type, FeesType("F16-DISP2"), "2032-2033");
            using (var form = Open(new Frm_Fees_Head_Master_Display()))
            {
                Click(form, "cmdShow");
                object[] courses = Column(form, "FeesHeadMaster", "Course");
                // The test looks up the course's first row in the display grid and reads that
                // row's other columns at the same index.
                int first = Array.IndexOf(courses, "B.Ed. F16D");
                Assert.Equal(new object[] { "Admission", "F16-DISP", "2032-2033", "Tuition F16P", 700m },
                    new[] { "Type", "Fee Type", "Year", "Fees Head", "Amount" }.Select(c => Column(form, "FeesHeadMaster", c)[first]).ToArray());
                // The structure's second head is expected on the row straight after its first.
                Assert.Equal("Sports F16P", Column(form, "FeesHeadMaster", "Fees Head")[first + 1]);
            }
        }

        [Fact]
        public void PrintFeeStructure_ShowsTheHeadsAndTotalOfTheCourseFeeTypeAndYear()
        {
            int course = Course("B.Pharm. F16P"), type = FeesType("F16-PRINT");
            // The year is one that already exists in tbl_AcademicYear, so the print form's year
            // combo can select it.
            string year = Convert.ToString(TestDb.Scalar("SELECT TOP(1) [AcademicYear] FROM [tbl_AcademicYear] ORDER BY [ID]"));
            Structure(course, type, FeesType("F16-PRINT2"), year);
            using (var form = Open(new Print_Fee_Structure()))
            {
                Choose(form, "cmbCourseID", course);
                Choose(form, "cmbFeesTypeID", type);
                Choose(form, "cmbAcademicYear", year);
                Click(form, "cmdShow");
                Assert.Equal(new object[] { "Tuition F16P", "Sports F16P" }, Column(form, "FeeStructure", "Fees Head"));
                // The total is 700 + 55 = 755. The 9000 row of the other fee type is not counted.
                Assert.Equal(755m, Convert.ToDecimal(Column(form, "Total", "Total").Single()));
            }
        }
    }
}
