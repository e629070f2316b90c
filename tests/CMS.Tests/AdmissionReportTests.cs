/*
 * Checks the admission, fee balance, examination fee and log reports against one data set built
 * once by the static constructor. Show opens a report, sets its year, course, exam month or date
 * filters, and clicks cmdShow. Rows joins chosen cells of each row with ';' through Text. It keeps
 * only rows matching a pattern, so rows from other tests drop out. Text formats decimals and dates
 * with the invariant culture, so the expected strings do not depend on machine settings. The
 * seeded data mixes part payments, a cancelled receipt, a cancelled admission and exam fees, so
 * each report's filtering shows in its totals.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Xunit;
using static CMS.Tests.Screens;

namespace CMS.Tests
{
    /// <summary>
    /// The admission, balance and examination reports and the logs, over one set of data: admissions of 2034-2035
    /// in two classes (part payments, a cancelled receipt, a cancelled admission, exam fees) and one of 2035-2036.
    /// </summary>
    public class AdmissionReportTests
    {
        /// <summary>
        /// The year every filtered report is run for. The following year holds one more admission,
        /// which only the yearly summary shows.
        /// </summary>
        private const string Year = "2034-2035";
        private static readonly int[] courses, examMonths;
        private static readonly string cancelledNo;
        private static readonly DateTime day = new DateTime(2034, 6, 1);

        /// <summary>
        /// A static constructor runs once, before the class is first used, so every test shares
        /// these rows and must only read them.
        /// </summary>
        static AdmissionReportTests()
        {
            TestDb.Ready();
            foreach (string year in new[] { Year, "2035-2036" })
                TestDb.Add("tbl_AcademicYear", "ID", "AcademicYear", year, "defaultYear", 0, "DateModified", day);
            courses = new[] { "B.Sc. R21", "M.Sc. R21" }.Select(name => TestDb.Add("tbl_Course", "courseid", "coursename", name, "branchname", "-",
                "User_ID", 1, "DateModified", day)).ToArray();
            examMonths = new[] { "March R21", "October R21" }.Select(name => TestDb.Add("tbl_ExamMonth", "ID", "ExamMonth", name)).ToArray();
            int exam = TestDb.Add("tbl_Course_Exam", "Id", "CourseID", courses[0], "CourseExam", "Sem I R21", "User_ID", 1, "DateModified", day);
            int[] feesTypes = new[] { "Aided R21", "Unaided R21" }.Select(name => TestDb.Add("tbl_Fees_Type", "feestypeid", "feestype", name, "description", "")).ToArray();
            int category = TestDb.Add("tbl_Category", "categoryid", "categorycode", "SC R21");
            int caste = TestDb.Add("tbl_Caste", "Casteid", "CasteCode", "Caste R21");
            int user = TestDb.Add("tbl_Login", "id", "fullname", "Clerk R21", "userName", "clerkr21", "password", "x", "emailID", "", "mobileno", "",
                "status", 0, "userType", "U", "User_ID", 1, "Active", true);
            // name, gender, year, course, fees type, total fees, status (2: cancelled), roll number, GRN
            int asha = Admit("Asha", "Female", Year, courses[0], feesTypes[0], 10000m, 1, 2, 2101, category, caste);
            int bala = Admit("Bala", "Male", Year, courses[0], feesTypes[1], 10000m, 1, 1, 2102, category, caste);
            int chitra = Admit("Chitra", "Female", Year, courses[1], feesTypes[0], 8000m, 1, 1, 2103, category, caste);
            // The fourth admission has status 2 (cancelled). The counts, balance lists and yearly
            // summary leave it and its 9000 receipt out.
            int dev = Admit("Dev", "Male", Year, courses[0], feesTypes[0], 9000m, 2, 3, 2104, category, caste);
            // The only admission of the following year. It gives the yearly summary its second
            // row: 5000 charged, 1000 collected, 4000 balance.
            int esha = Admit("Esha", "Female", "2035-2036", courses[0], feesTypes[0], 5000m, 1, 1, 2105, category, caste);
            // admission, type, amount, status (2: cancelled), exam class, exam month
            Receipt(asha, 1, 4000m, 1, 0, 0);
            // Cancelled receipt of 1000. Balances count only live receipts, so the first student's
            // paid is 4000, not 5000. The transaction log entries point at this receipt.
            int cancelled = Receipt(asha, 1, 1000m, 2, 0, 0);
            // The receipt number the log report shows: the prefix R21 followed by TranTypeNo,
            // which Receipt sets to the amount plus the admission key, here 1000 + that key.
            cancelledNo = "R21-" + (1000 + asha);
            Receipt(bala, 1, 2500m, 1, 0, 0);
            Receipt(chitra, 1, 8000m, 1, 0, 0);
            Receipt(dev, 1, 9000m, 1, 0, 0);
            Receipt(esha, 1, 1000m, 1, 0, 0);
            // Exam-fee receipts of type 4 in two exam months. They are left out of every admission
            // fee total.
            Receipt(asha, 4, 300m, 1, exam, examMonths[0]);
            Receipt(asha, 4, 200m, 1, exam, examMonths[1]);
            // A cancelled exam receipt, so the exam balance report counts the second student as
            // having none.
            Receipt(bala, 4, 300m, 2, exam, examMonths[0]);
            // One login with a logout on the first day, and one two days later with no logout,
            // which falls outside the log report's range.
            TestDb.Add("tbl_User_Log", "ID", "UserId", user, "LoginTime", day.AddHours(9), "LogoutTime", day.AddHours(13));
            TestDb.Add("tbl_User_Log", "ID", "UserId", user, "LoginTime", day.AddDays(2).AddHours(9));
            TestDb.Add("tbl_TransactionLog", "ID", "UserID", user, "DateModified", day.AddHours(10), "transactionID", cancelled,
                "OldData", "1000 live", "NewData", "cancelled", "Remarks", "Wrong amount R21");
            // A second change to the same receipt three days on, outside the reported range.
            TestDb.Add("tbl_TransactionLog", "ID", "UserID", user, "DateModified", day.AddDays(3), "transactionID", cancelled,
                "OldData", "-", "NewData", "-", "Remarks", "Later R21");
        }

        private static int Admit(string name, string gender, string year, int course, int feesType, decimal fees, int status, int roll, int grn, int category, int caste)
        {
            // The last name is always R21 and the middle name K, so the reports show names as 'R21
            // <first> K' and match the R21 mark. The mobile is '97' followed by the first name.
            int student = TestDb.Add("tbl_Student", "studentID", "firstname", name, "middlename", "K", "lastname", "R21", "gender", gender,
                "categoryid", category, "CasteID", caste, "mobile", "97" + name);
            return TestDb.Add("tbl_Admission", "admissionID", "studentid", student, "courseid", course, "admissionDate", day, "admissionyear", year,
                "FeesTypeID", feesType, "TotalFees", fees, "StatusID", status, "FeesHeadMasterID", 0, "RollNumber", roll, "GRN", grn);
        }

        private static int Receipt(int admission, int tranType, decimal amount, int status, int exam, int examMonth)
        {
            // Student, course and year are copied from the admission, so each receipt lines up
            // with it in the reports. The int cast in TranTypeNo drops any paise.
            object[] a = TestDb.Table("SELECT [studentid],[courseid],[admissionyear] FROM [tbl_Admission] WHERE [admissionID]=" + admission).Rows[0].ItemArray;
            return TestDb.Add("tbl_TransactionMaster", "transactionID", "TranTypeID", tranType, "TranIni", "R21", "TranTypeNo", (int)amount + admission,
                "studentID", a[0], "CourseId", a[1], "AcademicYear", a[2], "AdmissionID", admission, "trandate", day, "TotalDebit", amount,
                "TotalCredit", amount, "TransactionStatus", status, "ExClassId", exam, "ExamMonthID", examMonth, "User_ID", 1);
        }

        /// <summary>Opens the report as its button does, sets its filters (control name, value) and shows it.</summary>
        private static Form Show(Form form, params object[] filters)
        {
            form.Show();
            for (int i = 0; i < filters.Length; i += 2)
            {
                // Filters come as name/value pairs and are set after Show. Any control that is not
                // a DateTimePicker is cast to ComboBox, so other control types throw.
                Control box = Find<Control>(form, (string)filters[i]);
                if (box is DateTimePicker)
                    ((DateTimePicker)box).Value = (DateTime)filters[i + 1];
                else
                    ((ComboBox)box).SelectedValue = filters[i + 1];
            }
            Click(form, "cmdShow");
            return form;
        }

        /// <summary>The grid's rows of this class's data (matching mark), the given columns joined by ';'.</summary>
        private static string[] Rows(Form form, string grid, string mark, params string[] columns)
        {
            // The pattern is matched against the whole joined row, not one column. The yearly
            // summary passes an anchored year pattern because its rows hold no R21 text.
            return Find<DataGridView>(form, grid).Rows.Cast<DataGridViewRow>()
                .Select(r => string.Join(";", columns.Select(c => Text(r.Cells[c].Value)))).Where(r => Regex.IsMatch(r, mark)).ToArray();
        }

        private static string Text(object value)
        {
            // '0.##' drops trailing zeros, so 6000.00 reads 6000 and 1600.50 would read 1600.5.
            if (value is decimal)
                return ((decimal)value).ToString("0.##", CultureInfo.InvariantCulture);
            if (value is DateTime)
                return ((DateTime)value).ToString("yyyy-MM-dd HH:mm", CultureInfo.InvariantCulture);
            return Convert.ToString(value, CultureInfo.InvariantCulture);
        }

        [Fact]
        public void RollNoWiseAdmissionList_ShowsTheAdmittedStudentsOfTheYearAndClassByRollNumber()
        {
            using (Form form = Show(new Reports.Print_RollNoWise_Adm_List(), "cmbAcademicYear", Year, "cmbCourseID", courses[0]))
                Assert.Equal(new[] { "1;2102;R21 Bala K", "2;2101;R21 Asha K" }, Rows(form, "RollNoWiseAdmission", "R21", "Roll No", "GRN", "Name"));
        }

        [Fact]
        public void NewClassWiseAdmissionList_ShowsGenderCategoryCasteMobileAndAdmissionDate()
        {
            using (Form form = Show(new Reports.AdmissionList.Print_AdmissionListClassWise(), "cmbAcademicYear", Year, "cmbCourseID", courses[0]))
                Assert.Equal(new[] { "2101;R21 Asha K;Female;SC R21;Caste R21;97Asha;2034-06-01 00:00", "2102;R21 Bala K;Male;SC R21;Caste R21;97Bala;2034-06-01 00:00" },
                    Rows(form, "AdmissionList", "R21", "GR No", "Name", "Gender", "Category", "Caste", "Mobile", "Admission Date"));
        }

        [Fact]
        public void AdmissionCount_CountsTheYearsAdmittedStudentsPerCourse()
        {
            using (Form form = Show(new RDLC.AdmissionCount.Print_Admission_Count_GroupWise(), "cmbAcademicYear", Year))
                Assert.Equal(new[] { "B.Sc. R21;2", "M.Sc. R21;1" }, Rows(form, "AdmissionCount", "R21", "Course", "Admissions"));
        }

        [Fact]
        public void AdmissionCountFeesType_CountsMaleAndFemalePerCourseAndFeesType()
        {
            using (Form form = Show(new RDLC.AdmissionCount.Print_Admission_Affiliation(), "cmbAcademicYear", Year))
                Assert.Equal(new[] { "B.Sc. R21;Aided R21;0;1;1", "B.Sc. R21;Unaided R21;1;0;1", "M.Sc. R21;Aided R21;0;1;1" },
                    Rows(form, "AdmissionCount", "R21", "Course", "Fees Type", "Male", "Female", "Total"));
        }

        [Fact]
        public void AdmissionCountCategory_CountsMaleAndFemalePerCourseAndCategory()
        {
            using (Form form = Show(new RDLC.AdmissionCount.Print_Admission_CategoryWise(), "cmbAcademicYear", Year))
                Assert.Equal(new[] { "B.Sc. R21;SC R21;1;1;2", "M.Sc. R21;SC R21;0;1;1" },
                    Rows(form, "AdmissionCount", "R21", "Course", "Category", "Male", "Female", "Total"));
        }

        [Fact]
        public void AdmissionFeesBalanceClassWise_ShowsEachStudentsTotalLivePaidAndBalance()
        {
            using (Form form = Show(new Reports.Print_Admission_Fees_Balance(), "cmbAcademicYear", Year, "cmbCourseID", courses[0]))
                Assert.Equal(new[] { "2101;R21 Asha K;10000;4000;6000", "2102;R21 Bala K;10000;2500;7500" },
                    Rows(form, "FeesBalance", "R21", "GRN", "Name", "Total Fees", "Paid", "Balance"));
        }

        [Fact]
        public void AdmissionFeesBalanceAll_ShowsEveryClassOfTheYear()
        {
            using (Form form = Show(new Reports.Print_Admission_Fees_BalanceAll(), "cmbAcademicYear", Year))
                Assert.Equal(new[] { "B.Sc. R21;R21 Asha K;6000", "B.Sc. R21;R21 Bala K;7500", "M.Sc. R21;R21 Chitra K;0" },
                    Rows(form, "FeesBalance", "R21", "Course", "Name", "Balance"));
        }

        [Fact]
        public void AdmissionFeesBalanceSummary_TotalsEachClassOfTheYear()
        {
            using (Form form = Show(new Reports.Print_Admission_Fees_BalanceSummery(), "cmbAcademicYear", Year))
                Assert.Equal(new[] { "B.Sc. R21;2;20000;6500;13500", "M.Sc. R21;1;8000;8000;0" },
                    Rows(form, "FeesBalanceSummary", "R21", "Course", "Students", "Total Fees", "Paid", "Balance"));
        }

        [Fact]
        public void AdmissionFeesYearlySummary_TotalsEachAcademicYear()
        {
            using (Form form = Show(new Reports.AdmissionFees_Yearly_Summary.Print_AdmissionFees_Yearly_Summary()))
                Assert.Equal(new[] { "2034-2035;3;28000;14500;13500", "2035-2036;1;5000;1000;4000" },
                    Rows(form, "YearlySummary", "^(2034-2035|2035-2036);", "Academic Year", "Students", "Fees Charged", "Collected", "Balance"));
        }

        [Fact]
        public void ExaminationFeesCourseWise_ShowsTheLiveExamReceiptsOfTheYearCourseAndExamMonth()
        {
            using (Form form = Show(new Reports.Print_ExaminationFees_CourseWise(), "cmbAcademicYear", Year, "cmbCourseID", courses[0], "cmbExamMonthID", examMonths[0]))
                Assert.Equal(new[] { "R21 Asha K;Sem I R21;300" }, Rows(form, "ExamFees", "R21", "Name", "Exam", "Amount"));
        }

        [Fact]
        public void ExaminationFeesBalance_ListsTheAdmittedStudentsWithoutALiveExamReceipt()
        {
            using (Form form = Show(new Reports.Print_ExaminationFees_CourseWise_BalanceFees(), "cmbAcademicYear", Year, "cmbCourseID", courses[0]))
                Assert.Equal(new[] { "2102;R21 Bala K;97Bala" }, Rows(form, "ExamFeesBalance", "R21", "GRN", "Name", "Mobile"));
        }

        [Fact]
        public void UserLog_ShowsTheLoginsAndLogoutsOfTheDateRange()
        {
            using (Form form = Show(new UserLog.FrmUserLog(), "dtpFromDate", day, "dtpToDate", day.AddDays(1)))
                Assert.Equal(new[] { "Clerk R21;2034-06-01 09:00;2034-06-01 13:00" }, Rows(form, "UserLog", "R21", "User", "Login", "Logout"));
        }

        [Fact]
        public void TransactionLog_ShowsTheReceiptChangesOfTheDateRange()
        {
            using (Form form = Show(new TransactionLog.FrmTransactionLog(), "dtpFromDate", day, "dtpToDate", day.AddDays(1)))
                Assert.Equal(new[] { "2034-06-01 10:00;Clerk R21;" + cancelledNo + ";1000 live;cancelled;Wrong amount R21" },
                    Rows(form, "TransactionLog", "R21", "Date", "User", "Receipt No", "Old Data", "New Data", "Remarks"));
        }
    }
}
