/*
 * Seeds transactions and admissions with TestDb.Add, opens two report windows through the Screens
 * helpers, and compares the DailyCash, Total and ClassWiseAdmission grids with the rows that
 * should qualify. Each test also seeds rows that must be left out, so every filter shows up as an
 * absent row.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Xunit;
using static CMS.Tests.Screens;

namespace CMS.Tests
{
    /// <summary>The report windows (Frm_Report) as their buttons open them.</summary>
    public class ReportTests
    {
        /// <summary>
        /// TranTypeNo is set to the amount, so with TranIni ADM a receipt of 500 is numbered
        /// ADM-500 in the report.
        /// </summary>
        private static int Receipt(int user, DateTime date, decimal amount, int status, int student, int course)
        {
            return TestDb.Add("tbl_TransactionMaster", "transactionID", "TranTypeID", 1, "TranIni", "ADM", "TranTypeNo", amount, "studentID", student,
                "CourseId", course, "trandate", date, "TotalDebit", amount, "TotalCredit", amount, "TransactionStatus", status, "User_ID", user);
        }

        [Fact]
        public void DailyCashReportAll_ShowsTheLiveReceiptsOfTheDateByAllUsersWithTheTotal()
        {
            TestDb.Ready();
            DateTime day = new DateTime(2030, 1, 15);
            int course = TestDb.Add("tbl_Course", "courseid", "coursename", "B.A. D13", "branchname", "-", "User_ID", 1, "DateModified", day);
            int student = TestDb.Add("tbl_Student", "studentID", "firstname", "Ravi", "middlename", "K", "lastname", "Daily");
            int[] users = new[] { "Clerk D13", "Cashier D13" }.Select(name => TestDb.Add("tbl_Login", "id", "fullname", name, "userName", name,
                "password", "x", "emailID", "", "mobileno", "", "status", 0, "userType", "U", "User_ID", 1, "Active", true)).ToArray();
            Receipt(users[0], day, 500m, 1, student, course);
            Receipt(users[1], day, 250m, 1, student, course);
            // This receipt has status 2 and is left out of the day's list and total.
            Receipt(users[1], day, 900m, 2, student, course);
            // A receipt dated the next day is left out as well.
            Receipt(users[0], day.AddDays(1), 100m, 1, student, course);
            using (Form form = Open(new Print_Daily_Cash_Report_All()))
            {
                Find<DateTimePicker>(form, "dtpDate").Value = day;
                Click(form, "cmdShow");
                // Only the two status-1 receipts of the day remain: ADM-500 by Clerk D13, then
                // ADM-250 by Cashier D13.
                Assert.Equal(new object[] { "ADM-500", "ADM-250" }, Column(form, "DailyCash", "Receipt No"));
                Assert.Equal(new object[] { "Clerk D13", "Cashier D13" }, Column(form, "DailyCash", "User"));
                // The Student column joins the first, middle and last names.
                Assert.Equal(new object[] { "Ravi K Daily", "B.A. D13" }, new[] { Column(form, "DailyCash", "Student")[0], Column(form, "DailyCash", "Course")[0] });
                // 500 + 250 = 750. The 900 receipt with status 2 is not counted.
                Assert.Equal(750m, Convert.ToDecimal(Column(form, "Total", "Total").Single()));
                Find<DateTimePicker>(form, "dtpDate").Value = day.AddDays(2);
                Click(form, "cmdShow");
                Assert.Empty(Column(form, "DailyCash", "Receipt No"));
                // A day with no receipts still yields one Total row, with a value of 0.
                Assert.Equal(0m, Convert.ToDecimal(Column(form, "Total", "Total").Single()));
            }
        }

        [Fact]
        public void ClassWiseAdmissionList_ShowsTheAdmittedStudentsOfTheYearAndCourse()
        {
            TestDb.Ready();
            DateTime now = DateTime.Now;
            // Clearing every default and adding 2031-2032 as the default makes it the year the
            // combo box starts on.
            TestDb.Execute("UPDATE tbl_AcademicYear SET defaultYear=0");
            TestDb.Add("tbl_AcademicYear", "ID", "AcademicYear", "2031-2032", "defaultYear", 1, "DateModified", now);
            int[] courses = new[] { "B.Com. A13", "M.Com. A13" }.Select(name => TestDb.Add("tbl_Course", "courseid", "coursename", name, "branchname", "-",
                "User_ID", 1, "DateModified", now)).ToArray();
            int category = TestDb.Add("tbl_Category", "categoryid", "categorycode", "OBC A13");
            // Each entry is a first name, roll number, admission year, course and status. Left has
            // status 2 and Prior is in 2030-2031, so only Zoya and Amit should be listed.
            foreach (object[] a in new[] { new object[] { "Zoya", 2, "2031-2032", courses[0], 1 }, new object[] { "Amit", 1, "2031-2032", courses[0], 1 },
                new object[] { "Left", 3, "2031-2032", courses[0], 2 }, new object[] { "Prior", 4, "2030-2031", courses[0], 1 } })
            {
                int student = TestDb.Add("tbl_Student", "studentID", "firstname", a[0], "middlename", "S", "lastname", "Class", "gender", "Female",
                    "categoryid", category, "mobile", "98" + a[1]);
                // GRN is 100 plus the roll number, and the mobile is 98 followed by the roll
                // number, so Amit with roll 1 has GRN 101 and mobile 981.
                TestDb.Add("tbl_Admission", "admissionID", "studentid", student, "courseid", a[3], "admissionDate", now.Date, "admissionyear", a[2],
                    "FeesTypeID", 1, "TotalFees", 0m, "StatusID", a[4], "FeesHeadMasterID", 0, "RollNumber", a[1], "GRN", 100 + (int)a[1]);
            }
            using (Form form = Open(new Print_ClassWise_Adm_List()))
            {
                Assert.Equal("2031-2032", Find<ComboBox>(form, "cmbAcademicYear").SelectedValue);
                Find<ComboBox>(form, "cmbCourseID").SelectedValue = courses[0];
                Click(form, "cmdShow");
                // Names read last, first, middle, and Amit with roll 1 comes before Zoya.
                Assert.Equal(new object[] { "Class Amit S", "Class Zoya S" }, Column(form, "ClassWiseAdmission", "Name"));
                Assert.Equal(new object[] { 101, 1, "Female", "OBC A13", "981" }, new[] { "GRN", "Roll No", "Gender", "Category", "Mobile" }
                    .Select(c => Column(form, "ClassWiseAdmission", c)[0]));
                // The second course has no admissions, so its list comes back empty.
                Find<ComboBox>(form, "cmbCourseID").SelectedValue = courses[1];
                Click(form, "cmdShow");
                Assert.Empty(Column(form, "ClassWiseAdmission", "Name"));
            }
        }
    }
}
